/*
 * Prism module that fills the container for the CRM: repositories, application services, the
 * calendar, classic and new offers, and their view models and commands. Prism calls RegisterTypes
 * before OnInitialized. RegisterSingleton gives one shared instance per container, while Register
 * creates a new instance on each resolve. The named registrations let several implementations
 * share one interface, and they are looked up by the given string.
 */
using System.Windows.Input;
using Contacts.ApplicationLayer.ApplicationServices;
using Contacts.ApplicationLayer.Calendar;
using Contacts.ApplicationLayer.Commands;
using Contacts.ApplicationLayer.DevexExtensionHooks;
using Contacts.ApplicationLayer.Managers;
using Contacts.ApplicationLayer.Managers.Interfaces;
using Contacts.ApplicationLayer.Plugins;
using Contacts.ApplicationLayer.Repositories;
using Contacts.ApplicationLayer.ViewModels.Calendar;
using Contacts.ApplicationLayer.ViewModels.Contacts;
using Contacts.ApplicationLayer.ViewModels.NewOffers;
using Contacts.ApplicationLayer.ViewModels.NewOffers.Reports;
using Contacts.ApplicationLayer.ViewModels.Offers;
using Contacts.ApplicationLayer.ViewModels.Offers.Reports;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.ApplicationServices.NewOffer;
using Contacts.Interfaces.Managers;
using Contacts.Interfaces.Plugins;
using Contacts.Interfaces.Repositories;
using Contacts.Interfaces.Repositories.NewOffer;
using Contacts.Interfaces.Sources;
using Contacts.Interfaces.ViewsInterfaces;
using DevExpress.Xpf.Scheduler;
using DevExpress.XtraScheduler.Localization;
using PrilaDex.App.Interfaces.Commands;
using Prism.Ioc;
using Prism.Modularity;

namespace Contacts.ApplicationLayer
{
    /// <summary>
    /// Moduł CRM (Contact Manager): rejestruje w kontenerze repozytoria, usługi aplikacji i modele widoków kontaktów.
    /// </summary>
    [Module(ModuleName = "Contacts")]
    public class ContactsModule : IModule
    {
        /// <summary>
        /// A transient service injected into a singleton lives as long as that singleton, because
        /// the singleton keeps the instance it received at construction.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IContactsRepository, ContactsRepository>();
            containerRegistry.RegisterSingleton<IAttachmentOperationsRepository, AttachmentOperationsRepository>();
            containerRegistry.RegisterSingleton<IDepartmentRepository, DepartmentRepository>();
            containerRegistry.RegisterSingleton<IOfferRepository, OfferRepository>();
            containerRegistry.RegisterSingleton<IUserRepository, UserRepository>();
            // UserRepository is registered behind two interfaces.
            containerRegistry.RegisterSingleton<IUserTeleContactRepository, UserRepository>();

            containerRegistry.RegisterSingleton<IContactStateManager, ContactStateManager>();
            containerRegistry.RegisterSingleton<IModulePermissionManager, ModulePermissionManager>();
            containerRegistry.RegisterSingleton<IAppContextManager, AppContextManager>();
            containerRegistry.RegisterSingleton<IApplicationConfigManager, ApplicationConfigManager>();
            containerRegistry.RegisterSingleton<IUsersService, UsersService>();
            containerRegistry.RegisterSingleton<IContractorService, ContractorService>();
            containerRegistry.RegisterSingleton<IDepartmentService, DepartmentApplicationService>();
            // Transient, but GlobalCalendar, a singleton, keeps the instance it got in its
            // constructor.
            containerRegistry.Register<IContactsApplicationService, ContactsApplicationService>();

            containerRegistry.Register<ContactDetailsMasterViewModel, ContactDetailsMasterViewModel>();
            containerRegistry.Register<ContactDetailsAttachmentsViewModel, ContactDetailsAttachmentsViewModel>();
            containerRegistry.Register<ChangeOwnerForContactsViewModel, ChangeOwnerForContactsViewModel>();
            containerRegistry.Register<ContactContractorsViewModel, ContactContractorsViewModel>();
            // Plugins of one interface are told apart by name. Registering the same interface
            // again under an existing name replaces the earlier registration.
            containerRegistry.Register<IContactViewPlugin, ContactViewPlugin<ContactDetailsAttachmentsViewModel>>("ContactAttachments");

            // Kalendarz: czynności, przypomnienia, kalendarz globalny i komendy pasków narzędzi kalendarza.
            containerRegistry.RegisterSingleton<ICalendarRepository, CalendarRepository>();
            containerRegistry.Register<ICalendarApplicationService, CalendarApplicationService>();
            containerRegistry.RegisterSingleton<IReminderManager, ReminderManager>();
            // A singleton, so GlobalCalendar's storage and every other resolver use the same card
            // index and its activities.
            containerRegistry.RegisterSingleton<CalendarCardIndexViewModel>();
            // Its constructor builds the SchedulerControl and fills it from the card index. The
            // card index, the contacts application service, Prism's event aggregator and the
            // reminder manager must all be resolvable here.
            containerRegistry.RegisterSingleton<IGlobalCalendar, GlobalCalendar>();
            containerRegistry.Register<ContactDetailsActivitiesViewModel, ContactDetailsActivitiesViewModel>();
            containerRegistry.Register<ContractorActivitiesViewModel, ContractorActivitiesViewModel>();
            containerRegistry.Register<SearchActivitiesViewModel, SearchActivitiesViewModel>();
            containerRegistry.Register<SearchActivitiesResultViewModel, SearchActivitiesResultViewModel>();
            containerRegistry.Register<IContactViewPlugin, ContactViewPlugin<ContactDetailsActivitiesViewModel>>("ContactActivities");
            // These strings are the keys for named resolution of the calendar commands, so they
            // must match the names the commands are resolved by.
            containerRegistry.Register<ICommandPlugin<SchedulerActivity>, PlanNewActivityCommand>("PlanNewActivityCommand");
            containerRegistry.Register<ICommandPlugin<SchedulerActivity>, ContractorNewActivityCommand>("ContractorNewActivityCommand");
            containerRegistry.Register<ICommandPlugin<SchedulerActivity>, ContractorRemoveActivityCommand>("ContractorRemoveActivityCommand");
            // Transient, so each resolve gets a new command, and OpenedViewModel belongs to that
            // one instance only.
            containerRegistry.Register<System.Windows.Input.ICommand, OpenSearchActivityCommand>("OpenSearchActivityCommand");
            containerRegistry.Register<ICommandPlugin<SearchFormSettingsArgs>, OpenSearchFormCommandPlugin>("OpenSearchFormCommandPlugin");

            // Oferty klasyczne.
            containerRegistry.RegisterSingleton<IOfferHistoryRepository, OfferHistoryRepository>();
            containerRegistry.RegisterSingleton<IOfferArticleService, OfferArticleService>();
            containerRegistry.RegisterSingleton<IPaymentTypeService, PaymentTypeService>();
            containerRegistry.RegisterSingleton<IPaymentRegisterService, PaymentRegisterService>();
            containerRegistry.RegisterSingleton<IPriceTypeService, PriceTypeService>();
            // AddressDictionaryService backs three dictionary interfaces.
            containerRegistry.RegisterSingleton<ITownService, AddressDictionaryService>();
            containerRegistry.RegisterSingleton<ICountryService, AddressDictionaryService>();
            containerRegistry.RegisterSingleton<IProvinceService, AddressDictionaryService>();
            containerRegistry.RegisterSingleton<IOfferCurrencyDictionaryService, OfferCurrencyDictionaryService>();
            containerRegistry.RegisterSingleton<IOrderService, OrderService>();
            // OrderService also serves as the article completed-quantity service.
            containerRegistry.RegisterSingleton<IOfferArticleQuantityCompletedService, OrderService>();
            containerRegistry.RegisterSingleton<OfferPrintObjectsGenerator>();
            containerRegistry.RegisterSingleton<IReportTemplateService, ReportTemplateService>();
            // Transient. NewOfferService keeps the instance it receives for its NumberOffer calls.
            containerRegistry.Register<IOfferApplicationService, OfferApplicationService>();
            containerRegistry.Register<IOfferStatusService, OfferStatusService>();
            containerRegistry.Register<IOfferHistoryApplicationService, OfferHistoryApplicationService>();
            containerRegistry.Register<IOfferSearchQueryBuilder, OfferSearchQueryBuilder>();
            containerRegistry.Register<IOffersListQueryableSource, OffersListQueryableSource>();
            // Both offer window commands are singletons, so handlers attached to their Opened
            // events stay on one shared instance until they are removed.
            containerRegistry.RegisterSingleton<ICommand, PrintPreviewCommand>("PrintPreviewCommand");
            containerRegistry.RegisterSingleton<ICommand, CopyOfferCommand>("CopyOfferCommand");
            containerRegistry.Register<OfferDetailsMasterViewModel, OfferDetailsMasterViewModel>();
            containerRegistry.Register<OfferDetailsHistoryViewModel, OfferDetailsHistoryViewModel>();
            containerRegistry.Register<OffersCardIndexViewModel, OffersCardIndexViewModel>();
            containerRegistry.Register<SearchOffersViewModel, SearchOffersViewModel>();
            containerRegistry.Register<OfferNumberTemplateViewModel, OfferNumberTemplateViewModel>();
            containerRegistry.Register<StatusOfCopiedOfferViewModel, StatusOfCopiedOfferViewModel>();
            containerRegistry.Register<PrintOfferViewModel, PrintOfferViewModel>();
            containerRegistry.Register<PrintPreviewViewModel, PrintPreviewViewModel>();
            containerRegistry.Register<EditReportTemplateViewModel, EditReportTemplateViewModel>();

            // Oferty (nowe): dokument oferty, rodzaje ofert, filtr kartoteki, wydruki.
            containerRegistry.RegisterSingleton<INewOfferRepository, NewOfferRepository>();
            containerRegistry.RegisterSingleton<IOfferKindsRepository, OfferKindsRepository>();
            containerRegistry.RegisterSingleton<IOffersCardIndexCustomFiltersService, OffersCardIndexCustomFiltersService>();
            // Transient service over singleton repositories; each resolve gets its own service,
            // but they all share the same repository instances.
            containerRegistry.Register<INewOfferService, NewOfferService>();
            containerRegistry.Register<IOfferDataSourceService, OfferDocumentDataSourceService>();
            containerRegistry.Register<OfferDocumentDetailsMasterViewModel, OfferDocumentDetailsMasterViewModel>();
            containerRegistry.Register<OfferDocumentPositionsViewModel, OfferDocumentPositionsViewModel>();
            containerRegistry.Register<OfferKindViewModel, OfferKindViewModel>();
            containerRegistry.Register<OffersCustomFiltersViewModel, OffersCustomFiltersViewModel>();
            containerRegistry.Register<OfferEditReportTemplateViewModel, OfferEditReportTemplateViewModel>();
            containerRegistry.Register<OfferPrintReportInstanceViewModel, OfferPrintReportInstanceViewModel>();
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
            // SchedulerLocalizer.Active is static, so this localizer applies to every DevExpress
            // scheduler in the process from this point on.
            SchedulerLocalizer.Active = new CustomSchedulerLocalizer();
        }
    }
}
