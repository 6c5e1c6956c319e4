using Contacts.ApplicationLayer.ApplicationServices;
using Contacts.ApplicationLayer.Managers;
using Contacts.ApplicationLayer.Plugins;
using Contacts.ApplicationLayer.Repositories;
using Contacts.ApplicationLayer.Managers.Interfaces;
using Contacts.ApplicationLayer.ViewModels.Contacts;
using Contacts.ApplicationLayer.ViewModels.NewOffers;
using Contacts.ApplicationLayer.ViewModels.NewOffers.Reports;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.ApplicationServices.NewOffer;
using Contacts.Interfaces.Managers;
using Contacts.Interfaces.Plugins;
using Contacts.Interfaces.Repositories;
using Contacts.Interfaces.Repositories.NewOffer;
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
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IContactsRepository, ContactsRepository>();
            containerRegistry.RegisterSingleton<IAttachmentOperationsRepository, AttachmentOperationsRepository>();
            containerRegistry.RegisterSingleton<IDepartmentRepository, DepartmentRepository>();
            containerRegistry.RegisterSingleton<IOfferRepository, OfferRepository>();
            containerRegistry.RegisterSingleton<IUserRepository, UserRepository>();
            containerRegistry.RegisterSingleton<IUserTeleContactRepository, UserRepository>();

            containerRegistry.RegisterSingleton<IContactStateManager, ContactStateManager>();
            containerRegistry.RegisterSingleton<IModulePermissionManager, ModulePermissionManager>();
            containerRegistry.RegisterSingleton<IAppContextManager, AppContextManager>();
            containerRegistry.RegisterSingleton<IApplicationConfigManager, ApplicationConfigManager>();
            containerRegistry.RegisterSingleton<IUsersService, UsersService>();
            containerRegistry.RegisterSingleton<IContractorService, ContractorService>();
            containerRegistry.RegisterSingleton<IDepartmentService, DepartmentApplicationService>();
            containerRegistry.Register<IContactsApplicationService, ContactsApplicationService>();

            containerRegistry.Register<ContactDetailsMasterViewModel, ContactDetailsMasterViewModel>();
            containerRegistry.Register<ContactDetailsAttachmentsViewModel, ContactDetailsAttachmentsViewModel>();
            containerRegistry.Register<ChangeOwnerForContactsViewModel, ChangeOwnerForContactsViewModel>();
            containerRegistry.Register<ContactContractorsViewModel, ContactContractorsViewModel>();
            containerRegistry.Register<IContactViewPlugin, ContactViewPlugin<ContactDetailsAttachmentsViewModel>>("ContactAttachments");

            // Oferty (nowe): dokument oferty, rodzaje ofert, filtr kartoteki, wydruki.
            containerRegistry.RegisterSingleton<INewOfferRepository, NewOfferRepository>();
            containerRegistry.RegisterSingleton<IOfferKindsRepository, OfferKindsRepository>();
            containerRegistry.RegisterSingleton<IOfferArticleService, OfferArticleService>();
            containerRegistry.RegisterSingleton<IOffersCardIndexCustomFiltersService, OffersCardIndexCustomFiltersService>();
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
        }
    }
}
