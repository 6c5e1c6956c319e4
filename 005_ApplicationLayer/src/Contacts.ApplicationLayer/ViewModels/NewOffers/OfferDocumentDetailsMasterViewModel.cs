/*
 * Lets a user edit one sales offer in a WPF window. It loads an offer DTO from the offer service
 * into bindable header properties, passes the same DTO to the hosted child view models (positions,
 * contractor and delivery data, attachments, notes, additional fields, VAT rates, history, related
 * documents), and later collects everything back into a DTO for saving. Changes to the header
 * (price type, gross/net kind, currency, rate, zero VAT, contractor, receiver, dates, department)
 * lead to position recalculation through events and a property-changed handler, with
 * IsRecalculatingHeader keeping handlers from nesting and IsLoadingData muting side effects during
 * a load. Bus subscriptions react to outside changes to contractor prices and to deletion of this
 * document.
 */
namespace Contacts.ApplicationLayer.ViewModels.NewOffers
{
    using global::Contacts.ApplicationLayer.Constants;
    using global::Contacts.ApplicationLayer.Managers;
    using global::Contacts.ApplicationLayer.ViewModels.Offers;
    using global::Contacts.ApplicationLayer.ViewModels.Offers.Models;
    using global::Contacts.BusinessLayer.DTOs;
    using global::Contacts.BusinessLayer.DTOs.NewOffer;
    using global::Contacts.BusinessLayer.Enums;
    using global::Contacts.BusinessLayer.Model;
    using global::Contacts.Interfaces.ApplicationServices;
    using global::Contacts.Interfaces.ApplicationServices.NewOffer;
    using global::Contacts.Interfaces.Events;
    using global::Contacts.Interfaces.Repositories;
    using global::Contacts.Interfaces.Repositories.NewOffer;
    using global::Contacts.Interfaces.ViewModelsInterfaces;
    using Prism.Commands;
    using Prism.Events;
    using PrilaDex.App.Interfaces;
    using PrilaDex.App.Interfaces.BasUpdate;
    using PrilaDex.App.Interfaces.Commands;
    using PrilaDex.App.Interfaces.DTO;
    using PrilaDex.App.Interfaces.DTO.Approval;
    using PrilaDex.App.Interfaces.Entities;
    using PrilaDex.Common.Application;
    using PrilaDex.Common.Application.Menu;
    using PrilaDex.Common.Application.ViewModels;
    using PrilaDex.Common.Helpers;
    using PrilaDex.Common.Interfaces;
    using PrilaDex.Common.Interfaces.CardIndex;
    using PrilaDex.Common.Interfaces.Validation;
    using PrilaDex.Common.Wpf.Attributes;
    using PrilaDex.Common.Wpf.OperationPanel;
    using PrilaDex.Common.Wpf.Validation.ErrorInformation;
    using PrilaDex.Common.Wpf.ViewModel;
    using PrilaDex.CompanyInteroperability.DTO;
    using PrilaDex.Handel.ApplicationLayer.Exceptions;
    using PrilaDex.Handel.ApplicationLayer.Interfaces;
    using PrilaDex.Handel.ApplicationLayer.Providers;
    using PrilaDex.Handel.ApplicationLayer.Services;
    using PrilaDex.Handel.ApplicationLayer.Technical.Parameters;
    using PrilaDex.Handel.ApplicationLayer.Validation.Attributes;
    using PrilaDex.Handel.ApplicationLayer.ViewModels;
    using PrilaDex.Handel.ApplicationLayer.ViewModels.ReminderIcons;
    using PrilaDex.Handel.ApplicationLayer.ViewModels.ReportSelection;
    using PrilaDex.Handel.BusinessLayer.DTO;
    using PrilaDex.Handel.BusinessLayer.DTO.Report;
    using PrilaDex.Handel.BusinessLayer.DTO.VAT;
    using PrilaDex.Handel.BusinessLayer.Entities;
    using PrilaDex.Handel.BusinessLayer.Entities.Cache;
    using PrilaDex.Handel.BusinessLayer.Entities.Pricing;
    using PrilaDex.Handel.BusinessLayer.Entities.SaleContext;
    using PrilaDex.Handel.BusinessLayer.Entities.Sales;
    using PrilaDex.Handel.BusinessLayer.Entities.Sales.Helpers;
    using PrilaDex.Handel.BusinessLayer.Entities.Sales.Validation;
    using PrilaDex.Handel.BusinessLayer.Enums;
    using PrilaDex.Handel.BusinessLayer.EntityHistory.Enums;
    using PrilaDex.Handel.BusinessLayer.Exceptions;
    using PrilaDex.Handel.BusinessLayer.Exceptions.Products;
    using PrilaDex.Handel.BusinessLayer.Utils;
    using PrilaDex.Handel.BusinessLayer.Utils.Report;
    using PrilaDex.Handel.Core.BusinessLayer.Entities.WorkParameters;
    using PrilaDex.Handel.Core.Constants;
    using PrilaDex.Handel.Core.Events;
    using PrilaDex.Handel.Core.Events.Btl;
    using PrilaDex.Handel.Core.Events.DataDelivery;
    using PrilaDex.Handel.Core.Interfaces.DTO.Contractors;
    using PrilaDex.Handel.Core.Interfaces.DTO.Products;
    using PrilaDex.Handel.Core.Interfaces.Repositories.AdditionalFields;
    using PrilaDex.Handel.Core.Interfaces.Repositories.Contractors;
    using PrilaDex.Handel.Core.Interfaces.Repositories.Orders;
    using PrilaDex.Handel.Core.Interfaces.Repositories.Products;
    using PrilaDex.Handel.Core.Interfaces.Repositories.Technical.Parameters;
    using PrilaDex.Handel.Core.Interfaces.Validation;
    using PrilaDex.Handel.Core.Interfaces.Validation.Normal;
    using PrilaDex.Handel.Core.Services;
    using PrilaDex.Handel.DataPublishing.Core.Interfaces;
    using PrilaDex.Handel.DTO;
    using PrilaDex.Handel.DTO.AdditionalFields;
    using PrilaDex.Handel.DTO.Contractors;
    using PrilaDex.Handel.DTO.Documents;
    using PrilaDex.Handel.DTO.Gus;
    using PrilaDex.Handel.DTO.Products;
    using PrilaDex.Handel.Enums;
    using PrilaDex.Handel.Interfaces;
    using PrilaDex.Handel.Interfaces.BackgroundWorkQueue;
    using PrilaDex.Handel.Interfaces.DataLimitations;
    using PrilaDex.Handel.Interfaces.DataPublishing;
    using PrilaDex.Handel.Interfaces.DTO;
    using PrilaDex.Handel.Interfaces.DTO.AdditionalFields;
    using PrilaDex.Handel.Interfaces.DTO.Contractors;
    using PrilaDex.Handel.Interfaces.DTO.VAT;
    using PrilaDex.Handel.Interfaces.Enums;
    using PrilaDex.Handel.Interfaces.TalsazoInterop;
    using PrilaDex.Handel.Interfaces.Print;
    using PrilaDex.Handel.Interfaces.Repositories;
    using PrilaDex.Handel.Interfaces.Repositories.Departments;
    using PrilaDex.Handel.Interfaces.Repositories.Pricing;
    using PrilaDex.Handel.Interfaces.Repositories.SaleDocuments;
    using PrilaDex.Handel.Interfaces.Repositories.WorkParameters;
    using PrilaDex.Handel.Interfaces.Services.PriceRecalculation;
    using PrilaDex.Handel.Interfaces.Validation;
    using PrilaDex.Handel.Interfaces.Validation.VAT;
    using PrilaDex.Handel.Interfaces.ViewModels;
    using PrilaDex.Handel.Interfaces.ViewModels.Documents;
    using PrilaDex.Handel.Interfaces.ViewModels.Operations;
    using PrilaDex.Handel.Interfaces.ViewModels.Sales;
    using PrilaDex.Handel.ViewLayer.Menu.GlobalMenu;
    using PrilaDex.Handel.ViewLayer.Resources;
    using PrilaDex.HandelBusinessLayer.Entities;
    using PrilaDex.NwError.Handlers;
    using PrilaDex.NwError.Helpers;
    using PrilaDex.NwError.Logger;
    using PrilaDex.Roles.BusinessLayer.Entities;
    using PrilaDex.SYS.Hooks;
    using PrilaDex.TradeDocumentApproval.BusinessLayer.Entities;
    using PrilaDex.Users.Interfaces.Services;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Input;
    using System.Windows.Media;
    using Unity;

    /// <summary>
    /// Besides the document base behaviour, the class answers several small contracts. The discount
    /// dialog calls (GetPositionsDiscountParam, VerifyDiscountValue, SetPositionsDiscount) are
    /// passed to the positions view model. Selected-item tracking returns the current Id and the
    /// selected positions. The progress indicator forwards its status text to the base class. Child
    /// view models arrive through Unity property injection after the constructor has run, so the
    /// constructor never touches them.
    /// </summary>
    public class OfferDocumentDetailsMasterViewModel : DocumentBaseViewModel<IOfferDocumentDTO>, ICommonSaleMasterViewModel<IOfferDocumentDTO>,
        ILayoutDropDownCompatibable, IProgressIndicator, ISetDocumentDiscountViewModel, ISelectedItemsTracking<OfferArticle>
    {
        /// <summary>
        /// Command plugins for the offer; InitializeCommands copies them into ToolbarCommands.
        /// </summary>
        private readonly IEnumerable<PrilaDex.App.Interfaces.Commands.ICommandPlugin<OfferDocumentDTO>> offerDocumentCommands;
        /// <summary>
        /// Set only by InitializeCopy, and nothing in this class clears it. While it is true,
        /// OnLoadData keeps the status picked in InitializeSources instead of the source offer's
        /// status and skips loading related documents and history. LoadData also gives the
        /// attachments child a new document instead of the source's attachments.
        /// </summary>
        private bool isMadeFromCopy;
        private readonly PrilaDex.Users.Interfaces.Services.ILoginService loginService;
        private readonly ITalsazoContextManager talsazoContextManager;
        private readonly ISellingPriceTypesRepository sellingPriceTypesRepository;
        private readonly ICashRegistryRepository cashRegistryRepository;
        private readonly IPaymentFormRepository paymentFormRepository;
        private readonly ICurrenciesRepository currencyRepository;
        private readonly IDepartmentRepository departmentRepository;
        private readonly IProductRepository productRepository;
        private readonly INewOfferRepository newOfferRepository;
        private readonly ITalsazoDocumentCalculator talsazoDocumentCalculator;
        private readonly ITalsazoOrderFactory orderFactory;
        private readonly ICountryRepository countryRepository;
        private readonly IFieldLookupRepository fieldLookupRepository;
        private readonly ITalsazoNavigator talsazoNavigator;
        private readonly ITalsazoPositionManager talsazoPositionManager;
        private readonly IWorkParametersRepository workParametersRepository;
        private readonly INewOfferService newOfferService;
        private readonly ITalsazoCurrencyManager currencyManager;
        private readonly IPositionRecalculationChooser<OfferDocumentPositionViewModel> recalculationChooser;
        private readonly IContactsApplicationService contactsApplicationService;
        private readonly IOfferStatusService offerStatusService;
        private readonly IOfferApplicationService offerApplicationService;
        private readonly IOfferKindsRepository offerKindsRepository;
        private readonly IEventAggregator eventAggregator;
        private readonly IPermissionsManager permissionManager;
        private readonly IStringResourceProvider stringResourceProvider;
        private readonly PrilaDex.Common.Interfaces.CardIndex.ICardIndexLastViewedItemsRepository lastViewedItemsRepository;
        private readonly IVatRatesRepository vatRatesRepository;
        /// <summary>
        /// These three flags are computed once in the constructor from permission checks and stay
        /// fixed for the life of the view model. PaymentRegistersSource uses them to hide registers
        /// of type 0, 1 and 2 respectively.
        /// </summary>
        private readonly bool hasAccessToCashRegistry;
        private readonly bool hasAccessToBankRegistry;
        private readonly bool hasAccessToOtherRegistry;

        /// <summary>
        /// Created lazily by GetRecalculationContext and then reused. It wraps this view model for
        /// the recalculation chooser's decisions.
        /// </summary>
        private IPositionRecalculationContext<OfferDocumentPositionViewModel> recalculationContext;
        private RelatedDocumentsViewModel relatedDocumentsViewModel;
        private IVatRatesViewModel vatRatesViewModel;
        private DocumentDetailsAttachmentsViewModel<IOfferDocumentDTO> attachmentsViewModel;
        private DocumentDetailsNoticeViewModel<IOfferDocumentDTO> noticeViewModel;
        private IDocumentAdditionalFieldsViewModel<IOfferDocumentDTO> additionalFields;
        private IDocumentContractorAndDeliveryDataViewModel<IOfferDocumentDTO> contractorData;
        private OfferDocumentPositionsViewModel positionsViewModel;
        private OfferDetailsHistoryViewModel historyViewModel;

        public LayoutDropDownViewModel LayoutDropDownViewModel { get; private set; }
        /// <summary>
        /// Filled once in InitializeSources with the titles of all cities, and never refreshed
        /// afterwards.
        /// </summary>
        public ObservableCollection<string> CitySource;
        /// <summary>
        /// Cache behind SellingPriceTypesSourceExtended. It is built on the first read and returned
        /// as is from then on.
        /// </summary>
        private IEnumerable<SellingPriceType> sellingPriceTypesSourceExtended;
        private List<object> selectedTags;
        private bool isOrderGenerated;
        private bool isCurrencyVisible;
        private string offerNumber;
        private string offerNumberFromTemplate;
        private int? contactId;
        private int? offerStatusId;
        private string subject;
        private int? sellingPriceTypeId;
        private bool? isGross;
        private string description;
        private string receivedBy;
        private DateTime? offerDate;
        private DateTime? expirationDate;
        private DateTime? deadline;
        private int? paymentRegisterId;
        /// <summary>
        /// The register entity matching paymentRegisterId. It is resolved whenever the id is set
        /// and read through PaymentRegister and RegisterTypeId.
        /// </summary>
        private CashRegistry paymentRegister;
        private int? paymentFormId;
        private string currency;
        private bool zeroVatRate;
        private decimal? currencyRate;
        private int departmentId;
        /// <summary>
        /// The sum of payments already recorded for this offer, loaded in
        /// InitializeAmountToPayValues. SetAmountToPay subtracts it from the gross value.
        /// </summary>
        private decimal documentPaymentsSum;
        private decimal? amountToPay;
        private ICommand saveInBufferCommand;
        private ICommand contractorPreviewCommand;
        private ICommand receiverPreviewCommand;
        private ICommand removeDocumentPositionsCommand;
        private ICommand useIncidentalContractorDataCommand;
        private ICommand useIncidentalDeliveryDataCommand;
        private ICommand contractorAddCommand;
        private ICommand receiverAddCommand;
        private ICommand initializePositionCommand;
        private ICommand showCurrencyCommand;
        private decimal grossValue;
        private decimal vatValue;
        private decimal netValue;
        private string referenceField;
        /// <summary>
        /// Read-only and false, so Position_PostionRecalculated recomputes the header VAT totals
        /// every time it runs.
        /// </summary>
        private readonly bool allPositionsRecalculation = false;
        private bool disposedValue;
        public ISellingPriceTypesRepository SellingPriceTypesRepository { get { return sellingPriceTypesRepository; } }
        /// <summary>
        /// A public field, not a property, yet the code raises change notifications under its name
        /// so bindings reread it.
        /// </summary>
        public bool DocumentAllowEditPositions = true;
        /// <summary>
        /// Controls whether a contractor change may ask about choosing a delivery address.
        /// OnLoadData sets it to false, so that loading an existing offer does not prompt.
        /// OnBeforeEdit and OnNewDocument set it back to true.
        /// </summary>
        private bool canAskForContratorAddress = true;
        /// <summary>
        /// Delegat odpowiedzialny za wyswietlenie w UI zakladki danych dodatkowych z wybranym adresem
        /// </summary>
        public Action ShowAdditionalDataTabWithAddress;

        public IVatRatesRepository VatRatesRepository
        {
            get { return this.vatRatesRepository; }
        }


        /// <summary>
        /// The injected services are stored before anything else runs. InitializeSources reads the
        /// offerStatusService field, not its parameter, so the assignments must come first. The
        /// property-changed handler is attached after the sources are filled, so the initial
        /// OfferStatusId assignment reaches no recalculation code. The recalculation event handlers
        /// are attached before any setter can raise those events.
        /// </summary>
        public OfferDocumentDetailsMasterViewModel(
            IEnumerable<ICommandPlugin<OfferDocumentDTO>> offerDocumentCommands,
            ILoginService loginService,
            ITalsazoContextManager talsazoContextManager,
            ISellingPriceTypesRepository sellingPriceTypesRepository,
            ICashRegistryRepository cashRegistryRepository,
            IPaymentFormRepository paymentFormRepository,
            ICurrenciesRepository currencyRepository,
            IDepartmentRepository departmentRepository,
            IProductRepository productRepository,
            INewOfferRepository newOfferRepository,
            ITalsazoDocumentCalculator talsazoDocumentCalculator,
            ITalsazoOrderFactory orderFactory,
            ICountryRepository countryRepository,
            ICityRepository cityRepository,
            IFieldLookupRepository fieldLookupRepository,
            ITalsazoNavigator talsazoNavigator,
            ITalsazoPositionManager talsazoPositionManager,
            IWorkParametersRepository workParametersRepository,
            LayoutManagerViewModel layoutManagerViewModel,
            IBasUpdateSubscription basUpdateSubscription,
            INewOfferService newOfferService,
            ITalsazoCurrencyManager currencyManager,
            IPositionRecalculationChooser<OfferDocumentPositionViewModel> recalculationChooser,
            IContactsApplicationService contactsApplicationService,
            IOfferStatusService offerStatusService,
            IOfferApplicationService offerApplicationService,
            IOfferKindsRepository offerKindsRepository,
            IEventAggregator eventAggregator,
            IPermissionsManager permissionManager,
            PrilaDex.Common.Interfaces.CardIndex.ICardIndexLastViewedItemsRepository lastViewedItemsRepository,
            IVatRatesRepository vatRatesRepository
            )
            : base(basUpdateSubscription)
        {
            this.offerDocumentCommands = offerDocumentCommands;
            this.loginService = loginService;
            this.talsazoContextManager = talsazoContextManager;
            this.sellingPriceTypesRepository = sellingPriceTypesRepository;
            this.cashRegistryRepository = cashRegistryRepository;
            this.paymentFormRepository = paymentFormRepository;
            this.currencyRepository = currencyRepository;
            this.departmentRepository = departmentRepository;
            this.productRepository = productRepository;
            this.newOfferRepository = newOfferRepository;
            this.talsazoDocumentCalculator = talsazoDocumentCalculator;
            this.orderFactory = orderFactory;
            this.countryRepository = countryRepository;
            this.fieldLookupRepository = fieldLookupRepository;
            this.talsazoNavigator = talsazoNavigator;
            this.talsazoPositionManager = talsazoPositionManager;
            this.workParametersRepository = workParametersRepository;
            this.newOfferService = newOfferService;
            this.currencyManager = currencyManager;
            this.recalculationChooser = recalculationChooser;
            this.contactsApplicationService = contactsApplicationService;
            this.offerStatusService = offerStatusService;
            this.offerApplicationService = offerApplicationService;
            this.offerKindsRepository = offerKindsRepository;
            this.eventAggregator = eventAggregator;
            this.permissionManager = permissionManager;
            // A string provider over the "Language" resources. OnBeforeValidationEnds uses it to
            // find the exact text of the missing-NIP warning it may remove.
            stringResourceProvider = new StringsProvider("Language");
            this.lastViewedItemsRepository = lastViewedItemsRepository;
            this.vatRatesRepository = vatRatesRepository;
            LayoutManagerViewModel = layoutManagerViewModel;
            // The layout type name under which the layout manager stores this window's layout.
            LayoutTypeName = "Formatka Oferta";
            InitializeCommands();
            InitializeSources(cityRepository, contactsApplicationService, offerApplicationService);
            AttachPropertyChangedHandlers();
            AsssignRights(workParametersRepository);
            SubscribeToBusUpdate();
            SubscribeEvents();
            AttachRecalculationEventHandlers();
            IsIssued = true;
            documentNumerationId = -1;

            // Each policy receives the name of the property being validated and returns warnings
            // only for the names it handles. For every other name it returns an empty list.
            RegisterValidationPolicy(OfferCurrencyNotEmpty);
            RegisterValidationPolicy(ContractorAndContactNotEmpty);

            // Each VerifyAccess call checks one permission descriptor. The results are captured
            // once here, so a change in rights while the window is open is not picked up.
            hasAccessToCashRegistry = permissionManager.VerifyAccess(new string[] { "{'Lorvomex':'0','LorvomexERP':'TALSAZO2281'}" });
            hasAccessToBankRegistry = permissionManager.VerifyAccess(new string[] { "{'Lorvomex':'0','LorvomexERP':'TALSAZO2282'}" });
            hasAccessToOtherRegistry = permissionManager.VerifyAccess(new string[] { "{'Lorvomex':'0','LorvomexERP':'TALSAZO2283'}" });
        }

        /// <summary>
        /// Refreshes the related-documents list whenever an order is generated from an offer.
        /// UnsubscribeEvents releases the subscription by passing the same method group.
        /// </summary>
        public void SubscribeEvents()
        {
            eventAggregator.GetEvent<Prism.Events.PubSubEvent<OrderGneneretedForOfferEvent>>().Subscribe(UpdateRelatedDocuments);
        }
        /// <summary>
        /// The event payload is ignored; the whole related-documents source is reloaded for the
        /// current document.
        /// </summary>
        void UpdateRelatedDocuments(OrderGneneretedForOfferEvent obj)
        {
            RelatedDocumentsViewModel.InitializeReletedDocumentSource();
        }

        public void UnsubscribeEvents()
        {
            eventAggregator.GetEvent<Prism.Events.PubSubEvent<OrderGneneretedForOfferEvent>>().Unsubscribe(UpdateRelatedDocuments);
        }

        [Dependency]
        public IContractorPostOfficeAddressesRepository ContractorAddressRepository { get; set; }

        /// <summary>
        /// Produces a warning only when the validated property is ContractorData or ContactId. The
        /// warning fires when there is no contact, no contractor id, and the contractor is either
        /// not incidental or incidental with an empty name. For example, with ContactId null,
        /// ContractorId null and an incidental contractor named "X", no warning is produced. It is
        /// reported under the property name "Contractor".
        /// </summary>
        private List<ValidationErrorInfo> ContractorAndContactNotEmpty(ViewModelBase viewModel, string propertyName)
        {
            List<ValidationErrorInfo> setOfErrors = new List<ValidationErrorInfo>();
            if (propertyName != "ContractorData" && propertyName != "ContactId")
            {
                return setOfErrors;
            }

            // contractor or contact is missing 
            if (ContactId == null && ContractorData.ContractorId == null
                && (!ContractorData.IsIncidentalContractor || string.IsNullOrEmpty(ContractorData.ContractorName)))
            {
                var error = new ValidationErrorInfo
                {
                    Message = "Kontakt lub kontrahent nie został w wybrany.",
                    PropertyName = "Contractor",
                    Severity = ErrorSeverity.Warning
                };

                setOfErrors.Add(error);
            }

            return setOfErrors;
        }

        /// <summary>
        /// Runs after the base validation. If the base produced the missing-NIP warning and a
        /// contact is selected, the warning is dropped, because a contact alone is enough for an
        /// offer. Only the first matching warning is removed, since IndexOf finds one entry.
        /// </summary>
        public override void OnBeforeValidationEnds(ValidationResult result)
        {
            int index = result.Warnings.IndexOf(stringResourceProvider["Validation_MissingContractorNip"]);
            if (index != -1)
            {
                if (ContactId.HasValue)
                {
                    result.Warnings.RemoveAt(index);
                }
            }

            return;
        }

        /// <summary>
        /// Warns only when the Currency property is validated, the currency section is visible, and
        /// the currency is null or empty. With the section hidden, an empty currency is accepted.
        /// </summary>
        private List<ValidationErrorInfo> OfferCurrencyNotEmpty(ViewModelBase viewModel, string propertyName)
        {
            List<ValidationErrorInfo> setOfErrors = new List<ValidationErrorInfo>();

            if (propertyName == "Currency" && IsCurrencyVisible && String.IsNullOrEmpty(Currency))
            {
                var validationError = new ValidationErrorInfo
                {
                    Message = AppResourcesProvider.Language["Validation_MissingCurrency"],
                    PropertyName = "Currency",
                    Severity = ErrorSeverity.Warning
                };

                setOfErrors.Add(validationError);
            }

            return setOfErrors;
        }
        
        private void AsssignRights(IWorkParametersRepository workParametersRepository)
        {
        }

        /// <summary>
        /// Listens to this view model's own change notifications to start position recalculation
        /// after date, rate and department changes.
        /// </summary>
        private void AttachPropertyChangedHandlers()
        {
            PropertyChanged += DocumentGridViewModel_PropertyChanged;
        }

        #region ShowMessage
        /// <summary>
        /// Bus changes on the "CN" channel go to CatchCnChanges and those on "DK" go to
        /// CatchDkChanges. Unsubscribe releases both through BasUpdate.UnSubscribe.
        /// </summary>
        private void SubscribeToBusUpdate()
        {
            BasUpdate.Subscribe(CatchCnChanges, "CN");
            BasUpdate.Subscribe(CatchDkChanges, "DK");
        }

        private void UpdateAmountToPay(BasUpdateInfoEx obj)
        {
            if (Id.HasValue)
            {
            }
        }

        /// <summary>
        /// First picks whose prices matter: the contractor when the ContractorPrices work parameter
        /// is on, otherwise the receiver. Each choice comes with its own recalculation context.
        /// Positions are recalculated only when the update carries data, its "idpd" field matches
        /// that party, "typpd" is 0, "typ" is 15, and the chooser agrees. Any exception, including
        /// a missing field read through .Value, is swallowed, so a bad bus message cannot break the
        /// window.
        /// </summary>
        private void CatchCnChanges(BasUpdateInfoEx obj)
        {
            try
            {
                int? contractorIdToChangePriceTypeId;
                RecalculateContext cnChangesRecalculateContext;

                if (workParametersRepository.ContractorPrices())
                {
                    contractorIdToChangePriceTypeId = ContractorData.ContractorId;
                    cnChangesRecalculateContext = RecalculateContext.ContractorPrinceFromContractorChanged;
                }
                else
                {
                    contractorIdToChangePriceTypeId = ContractorData.ReceiverId;
                    cnChangesRecalculateContext = RecalculateContext.ContractorPrinceFromReceiverChanged;
                }

                // Because && short-circuits, the fields are read only after HasData() succeeds,
                // and the chooser is consulted last.
                if (obj.HasData() && ((obj.FieldToInt("idpd").Value == contractorIdToChangePriceTypeId)
                    && (obj.FieldToInt("typpd").Value == 0) && (obj.FieldToInt("typ").Value == 15)
                    && (recalculationChooser.ShouldRecalculateArticlePositions(cnChangesRecalculateContext, GetRecalculationContext()))))
                {
                    positionsViewModel.FireRecalculatePositionsTask(this, cnChangesRecalculateContext);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reacts only to a delete whose record id equals this offer's Id. For a change made
        /// elsewhere, the user is told, with the document number when there is one. In both local
        /// and remote cases DialogResult is set to false. Exceptions are swallowed.
        /// </summary>
        void CatchDkChanges(BasUpdateInfoEx obj)
        {
            try
            {
                if ((obj.RecordId == Id) && obj.Operation == OperationType.Delete)
                {
                    if (!obj.isLocalChange)
                    {
                        if (string.IsNullOrEmpty(base.DocumentNumber))
                        {
                            ShowMessageService.ShowMessage("Dokument został usunięty przez innego użytkownika. Okno zostanie zamknięte.", null);
                        }
                        else
                        {
                            ShowMessageService.ShowMessage(string.Format("Dokument {0} został usunięty przez innego użytkownika. Okno zostanie zamknięte.", DocumentNumber), null);
                        }
                    }
                    base.DialogResult = false;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// The ??= pattern creates the adapter on first use and returns the same instance
        /// afterwards.
        /// </summary>
        private IPositionRecalculationContext<OfferDocumentPositionViewModel> GetRecalculationContext()
        {
            return recalculationContext ?? (recalculationContext = new OfferDocumentMasterViewModelToRecalculationContext(this));
        }

        /// <summary>
        /// Cities are copied into a list once. ContactsSource keeps the service's IQueryable, so
        /// every enumeration, such as the lookup in the ContactId setter, runs the query again.
        /// Offer statuses are projected into OfferStatusModel and materialised.
        /// </summary>
        private void InitializeSources(ICityRepository cityRepository, IContactsApplicationService contactsApplicationService, IOfferApplicationService offerApplicationService)
        {
            this.CitySource = new ObservableCollection<string>(cityRepository.GetAll().Select(x => x.Title).ToList());
            ContactsSource = contactsApplicationService.GetAllContactDtosIQueryable(this.WorkingContext);
            OfferStatusSource = (from s in offerStatusService.GetOfferStatuses()
                                 select new OfferStatusModel
                                 {
                                     Id = s.Id,
                                     Name = s.Name,
                                     IsInitial = s.IsInitial,
                                     StatusOfferStatusValueId = s.StatusOfferStatusValueId
                                 }).ToList();

            // Picks the first status flagged IsInitial. For example, with statuses A (not initial)
            // and B (initial), the result is B's Id. An empty list, or one with no initial status,
            // gives null.
            OfferStatusId = OfferStatusSource.Any() && OfferStatusSource.FirstOrDefault(x => x.IsInitial == true) != null ? OfferStatusSource.FirstOrDefault(x => x.IsInitial == true).Id : (int?)null;
            
            this.TagList = offerApplicationService.GetAllTags();
        }

        /// <summary>
        /// Ignored while IsLoadingData is true, so copying stored values in starts no
        /// recalculation. Each recognised property picks a recalculation context; anything else
        /// leaves RecalculateContext.Other and does nothing.
        /// </summary>
        private void DocumentGridViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsLoadingData)
            {
                return;
            }
            RecalculateContext cvRecalculateContext = RecalculateContext.Other;
            bool foreRecalculate = false;

            // Issue date matters only when the IssueDatePrices work parameter is on. Inside this
            // branch that call has already returned true, so the ternary picks
            // IssueDateInPrinceRecalculation unless the parameter changes between the two calls.
            // Currency rates for the products are asked for only when a price type is selected.
            if (e.PropertyName == "IssueDate")
            {
                if (this.IssueDate.HasValue && this.workParametersRepository.IssueDatePrices())
                {
                    if (SellingPriceTypeId.HasValue)
                        AskForProductCurrencyRate(issueDate);
                    cvRecalculateContext = workParametersRepository.IssueDatePrices() ? RecalculateContext.IssueDateInPrinceRecalculation : RecalculateContext.IssueDateInDiscountRecalculation;
                }
            }

            // A sale date change sets foreRecalculate, so the positions are recalculated without
            // asking the chooser.
            if (e.PropertyName == "SaleDate")
            {
                if (this.SaleDate.HasValue)
                {
                    if (SellingPriceTypeId.HasValue)
                        AskForProductCurrencyRate(SaleDate);
                    cvRecalculateContext = RecalculateContext.SaleDateRecalculation;
                    foreRecalculate = true;
                }
            }

            if (e.PropertyName == "CurrencyRate")
            {
                if (CurrencyRate.HasValue)
                {
                    cvRecalculateContext = RecalculateContext.CurrencyRateRecalculation;
                }
            }

            if (e.PropertyName == "DepartmentId")
            {
                cvRecalculateContext = RecalculateContext.DepartmentRecalculation;
            }

            // Other means no recognised trigger. Otherwise, recalculation happens when it is
            // forced or when the chooser approves the context.
            if (cvRecalculateContext != RecalculateContext.Other)
            {
                if (foreRecalculate || recalculationChooser.ShouldRecalculateArticlePositions(cvRecalculateContext, GetRecalculationContext()))
                {
                    positionsViewModel.FireRecalculatePositionsTask(this, cvRecalculateContext);
                }
            }
        }

        [Dependency]
        public RelatedDocumentsViewModel RelatedDocumentsViewModel
        {
            get
            {
                return relatedDocumentsViewModel;
            }
            set
            {
                if (relatedDocumentsViewModel == value)
                {
                    return;
                }

                relatedDocumentsViewModel = value;
                 OnPropertyChanged("RelatedDocumentsViewModel");
            }
        }

        [Dependency]
        public IVatRatesViewModel VatRatesViewModel
        {
            get
            {
                return vatRatesViewModel;
            }
            set
            {
                if (vatRatesViewModel == value)
                {
                    return;
                }

                vatRatesViewModel = value;
                 OnPropertyChanged("VatRatesViewModel");
            }
        }

        /// <summary>
        /// Each time a child is assigned, the parent subscribes to its IsDirtyChanged and raises a
        /// notification for AttachmentsViewModel. It also registers the child through
        /// AddChildViewModel, and LoadData later walks ChildViewModels to pass each child the DTO.
        /// </summary>
        [DirtyCheck]
        [Dependency]
        public DocumentDetailsAttachmentsViewModel<IOfferDocumentDTO> AttachmentsViewModel
        {
            get { return attachmentsViewModel; }
            set
            {
                if (attachmentsViewModel == value)
                {
                    return;
                }
                attachmentsViewModel = value;
                attachmentsViewModel.IsDirtyChanged += (s, a) =>
                {
                     OnPropertyChanged("AttachmentsViewModel");
                };
                AddChildViewModel(attachmentsViewModel);
                 OnPropertyChanged("AttachmentsViewModel");
            }
        }

        /// <summary>
        /// Same wiring as AttachmentsViewModel: the child's dirty-state changes are raised as a
        /// notification for NoticeViewModel, and the child is registered for data loading.
        /// </summary>
        [DirtyCheck]
        [Dependency]
        public DocumentDetailsNoticeViewModel<IOfferDocumentDTO> NoticeViewModel
        {
            get
            {
                return noticeViewModel;
            }
            set
            {
                if (noticeViewModel == value)
                {
                    return;
                }

                noticeViewModel = value;
                noticeViewModel.IsDirtyChanged += (s, a) =>
                {
                     OnPropertyChanged("NoticeViewModel");
                };
                AddChildViewModel(noticeViewModel);
                 OnPropertyChanged("NoticeViewModel");
            }
        }

        /// <summary>
        /// Registered as a child, so LoadData passes it the offer DTO. No dirty handler is attached
        /// here.
        /// </summary>
        [Dependency]
        public IDocumentAdditionalFieldsViewModel<IOfferDocumentDTO> AdditionalFields
        {
            get { return additionalFields; }

            set
            {
                if (this.additionalFields == value)
                {
                    return;
                }

                additionalFields = value;
                AddChildViewModel(additionalFields);
                 OnPropertyChanged("AdditionalFields");
            }
        }

        /// <summary>
        /// Wires the contractor child into the header. The three ContractorChanged handlers run in
        /// the order subscribed: price recalculation, filtering of the contact list, then the
        /// last-viewed record. The child is told a contractor is not mandatory, because
        /// ContractorAndContactNotEmpty accepts a contact instead. The
        /// AssignAdditionalDataFromContractor delegate lets the child push the contractor's default
        /// register and payment form. Dispose detaches the same handlers.
        /// </summary>
        [Dependency]
        public IDocumentContractorAndDeliveryDataViewModel<IOfferDocumentDTO> ContractorData
        {
            get { return this.contractorData; }
            set
            {
                if (contractorData == value)
                {
                    return;
                }
                contractorData = value;
                contractorData.ContractorChanged += RecalculateOnContractorChanged;
                contractorData.ContractorChanged += UpdateContactsSource;
                contractorData.ContractorChanged += SaveLastViewedOnContractorChanged;
                contractorData.ContractorDataChanged += UpdateProperties;
                contractorData.ReceiverChanged += RecalculateOnReceiverChanged;
                contractorData.AssignAdditionalDataFromContractor = AssignAdditionalDataFromContractor;
                contractorData.ContractorIsMandatory = false;
                AddChildViewModel(contractorData);
                 OnPropertyChanged("ContractorData");
            }
        }

        /// <summary>
        /// Records the newly chosen contractor in the "Kontrahenci" last-viewed list. Clearing the
        /// contractor records nothing, and the async call is not awaited.
        /// </summary>
        private void SaveLastViewedOnContractorChanged(ContractorChangedEventArgs eventArgs)
        {
            if (eventArgs.NewContractorInfo != null)
            {
                lastViewedItemsRepository.SaveLastViewedItemsAsync("Kontrahenci", eventArgs.NewContractorInfo.Id);
            }
        }

        /// <summary>
        /// Any change to contractor details makes bindings reread
        /// IsIncidentialContractorChangeNotAllowed.
        /// </summary>
        private void UpdateProperties(ContractorChangedEventArgs eventArgs)
        {
            OnPropertyChanged("IsIncidentialContractorChangeNotAllowed");
        }

        /// <summary>
        /// A contractor id of null or 0 means "not set" and keeps the current value. The payment
        /// register is assigned before the form, because PaymentFormId only accepts a form matching
        /// the current register type. The form goes through SetPaymentFormById, which turns a form
        /// Id into the key PaymentFormId stores.
        /// </summary>
        private void AssignAdditionalDataFromContractor(IDocumentContractorInfoDTO dto)
        {
            if (dto.PaymentRegistryId != null && dto.PaymentRegistryId != 0)
            {
                this.PaymentRegisterId = dto.PaymentRegistryId;
            }

            if (dto.PaymentFormId != null && dto.PaymentFormId != 0)
            {
                this.SetPaymentFormById(dto.PaymentFormId);
            }
        }

        /// <summary>
        /// When a different child is assigned, the old one's dirty handler is removed first. The -=
        /// just before += keeps the handler from being attached twice, even if this instance
        /// already had it.
        /// </summary>
        [Dependency]
        public OfferDocumentPositionsViewModel PositionsViewModel
        {
            get
            {
                return positionsViewModel;
            }
            set
            {
                if (positionsViewModel != value)
                {
                    if (positionsViewModel != null)
                    {
                        positionsViewModel.IsDirtyChanged -= PositionsViewModel_OnIsDirtyChanged;
                    }

                    positionsViewModel = value;
                    AddChildViewModel(positionsViewModel);
                    positionsViewModel.IsDirtyChanged -= PositionsViewModel_OnIsDirtyChanged;
                    positionsViewModel.IsDirtyChanged += PositionsViewModel_OnIsDirtyChanged;
                     OnPropertyChanged("PositionsViewModel");
                }
            }
        }

        /// <summary>
        /// Assigns and notifies without an equality check, so setting the same instance still
        /// raises PropertyChanged.
        /// </summary>
        [Dependency]
        public OfferDetailsHistoryViewModel HistoryViewModel
        {
            get { return historyViewModel; }
            set
            {
                historyViewModel = value;
                 OnPropertyChanged("HistoryViewModel");
            }
        }

        /// <summary>
        /// Only a child becoming dirty is passed up. A child reporting it is clean never clears the
        /// parent's IsDirty.
        /// </summary>
        private void PositionsViewModel_OnIsDirtyChanged(object sender, bool isDirty)
        {
            if (isDirty)
            {
                this.IsDirty = true;
            }
        }
        public List<string> TagList { get; private set; }

        public IQueryable<ContactDTO> ContactsSource { get; private set; }

        public List<OfferStatusModel> OfferStatusSource { get; set; }

        public ObservableCollection<ICommand> ToolbarCommands { get; set; }

        /// <summary>
        /// Queried again on every read, using the base TagField as the tag owner's field.
        /// </summary>
        public IEnumerable<FieldLookup> TagsSource
        {
            get { return fieldLookupRepository.GetTagLookupByTagOwner("Offer", TagField); }
        }

        /// <summary>
        /// Every read builds new lookups from all offer kinds. CardName is used as both Shortcut
        /// and Title.
        /// </summary>
        public IEnumerable<FieldLookup> KindsSource
        {
            get
            {
                return this.offerKindsRepository.GetAll().Select(x => new FieldLookup() { Id = x.Id, Shortcut = x.CardName, Title = x.CardName });
            }
        }

        private int GetDocumentCharacterId()
        {
            return 0;
        }

        /// <summary>
        /// Starts from the current user's registers, minus VAT registers, then removes each
        /// register type the user lacks rights to. For example, without the bank right, every
        /// register with RegistryType 1 is dropped. The query is rebuilt on each read.
        /// </summary>
        public IEnumerable<CashRegistry> PaymentRegistersSource
        {
            get
            {
                var source = this.cashRegistryRepository.GetAllForUser(loginService.CurrentUser.Id).Where(x => !x.VatRegister);

                if (!hasAccessToCashRegistry)
                    source = source.Where(x => x.RegistryType != 0);

                if (!hasAccessToBankRegistry)
                    source = source.Where(x => x.RegistryType != 1);

                if (!hasAccessToOtherRegistry)
                    source = source.Where(x => x.RegistryType != 2);

                return source;
            }
        }

        /// <summary>
        /// Lists forms whose register type equals the selected register's type. Active forms are
        /// included, plus the currently selected form even if inactive, matched on Klient, which is
        /// the key PaymentFormId stores. The list is sorted by Name, then Long. PaymentRegisterId
        /// and SetPaymentFormById raise a notification for this property, because the filter
        /// depends on the register and the current form.
        /// </summary>
        public IEnumerable<PaymentForm> PaymentFormsSource
        {
            get
            {
                return this.paymentFormRepository.GetAll().Where(p => p.RegistryType == this.RegisterTypeId && (p.Active == 1 || (this.PaymentFormId != null && p.Klient == this.PaymentFormId))).OrderBy(p => p.Name).ThenBy(p => p.Long);
            }
        }

        public IEnumerable<Currency> CurrenciesSource
        {
            get { return this.currencyRepository.GetAll().Where(c => c.IsActive).OrderBy(x => x.Shortcut).ToList(); }
        }

        /// <summary>
        /// The current user's active departments, plus the department already on the offer even if
        /// it is inactive, so an existing offer keeps showing it.
        /// </summary>
        public IEnumerable<Department> DepartmentsSource
        {
            get
            {
                return this.departmentRepository.GetAllUserDepartments(this.loginService.CurrentUser.Id).Where(d => d.IsActive || d.Id == this.departmentId);
            }
        }
        public IEnumerable<Country> CountriesSource
        {
            get {return countryRepository.GetAll(); }
        }

        public IEnumerable<Country> ActiveCountriesSource
        {
            get { return countryRepository.GetAll().Where(x => x.IsActive).OrderBy(x=> x.Name); }
        }

        /// <summary>
        /// Every read returns a new two-item list: gross ("BRUTTO") and net ("NETTO").
        /// </summary>
        public IEnumerable<PriceKind> PriceKindsSource
        {
            get { return new List<PriceKind> { new PriceKind { IsGross = true, Name = "BRUTTO" }, new PriceKind { IsGross = false, Name = "NETTO" } }; }
        }

        public IQueryable<ProductsShort> ProductsSource
        {
            get { return productRepository.GetProductsShortIQueryable(); }
        }

        public ObservableCollection<PriceTypeDTO> PriceTypes { get; set; }

        /// <summary>
        /// Active price types in the working context, materialised on each read.
        /// SelectDefaultSellingPriceType takes the lowest Id from this list.
        /// </summary>
        public IEnumerable<SellingPriceType> SellingPriceTypesSource
        {
            get { return this.sellingPriceTypesRepository.GetQueryable(WorkingContext).Where(t => t.IsActive).ToList(); }
        }

        /// <summary>
        /// Sorting by DefinedType ? Id : int.MaxValue puts defined types first in Id order and the
        /// others after them. An extra entry is appended: a gross type with Id 0 and Symbol "0",
        /// named "cena ad-hoc". The list is cached, so later changes to WorkingContext or to the
        /// repository are not reflected.
        /// </summary>
        public IEnumerable<SellingPriceType> SellingPriceTypesSourceExtended
        {
            get
            {
                if (sellingPriceTypesSourceExtended == null)
                {
                    var result = this.sellingPriceTypesRepository.GetQueryable(WorkingContext).OrderBy(t => t.DefinedType ? t.Id : int.MaxValue).ToList();
                    SellingPriceType specialArticlePriceType = new SellingPriceType { Id = 0, IsActive = true, DefinedType = false, IsGross = true, Name = "cena ad-hoc", Symbol = "0" };
                    result.Add(specialArticlePriceType);
                    sellingPriceTypesSourceExtended = result;
                }
                return this.sellingPriceTypesSourceExtended;
            }
        }

        /// <summary>
        /// All VAT rates from GetAll(null), materialised and then ordered by OrderNumber.
        /// </summary>
        public IEnumerable<VatRate> VatRatesSource
        {
            get { return vatRatesRepository.GetAll(null).ToList().OrderBy(x => x.OrderNumber); }
        }

        public int InventoryId { get; set; }

        public PrilaDex.HandelBusinessLayer.Enums.ReservationType DocumentReservationType { get; set; }

        /// <summary>
        /// Assigning a new list stores TagsManager.ClearTags(value) and notifies. For a null value,
        /// the field first becomes an empty list. That list differs from null, so ClearTags is then
        /// called with null and its result is stored.
        /// </summary>
        public List<object> SelectedTags
        {
            get => this.selectedTags;
            set
            {
                if (value == null)
                    selectedTags = new List<object>();

                if (selectedTags != value)
                {
                    this.selectedTags = Managers.TagsManager.ClearTags(value);
                     OnPropertyChanged("SelectedTags");
                }
            }
        }

        public bool IsOrderGenerated
        {
            get { return this.isOrderGenerated; }
            set
            {
                if (this.isOrderGenerated == value)
                {
                    return;
                }

                this.isOrderGenerated = value;
                 OnPropertyChanged("IsOrderGenerated");
            }
        }

        /// <summary>
        /// Turning the currency section off clears the currency, sets ZeroVatRate to false and
        /// clears the rate. Outside loading, each of these setters raises its own event. A currency
        /// change starts a recalculation (no rate lookup for an empty currency), ZeroVatRate raises
        /// its event on every assignment, and the rate change reports old and new values with null
        /// counted as 1, so up to three recalculation tasks can start. Turning the section on
        /// changes nothing else.
        /// </summary>
        public bool IsCurrencyVisible
        {
            get { return this.isCurrencyVisible; }
            set
            {
                if (this.isCurrencyVisible == value)
                {
                    return;
                }

                this.isCurrencyVisible = value;

                if (this.isCurrencyVisible == false)
                {
                    this.Currency = string.Empty;
                    this.ZeroVatRate = this.isCurrencyVisible;
                    this.CurrencyRate = null;
                }

                 OnPropertyChanged("IsCurrencyVisible");
            }
        }

        public string OfferNumber
        {
            get { return this.offerNumber; }
            set
            {
                if (this.offerNumber == value)
                {
                    return;
                }

                this.offerNumber = value;
                 OnPropertyChanged("OfferNumber");
            }
        }

        /// <summary>
        /// Assigns and notifies without an equality check.
        /// </summary>
        public string OfferNumberFromTemplate
        {
            get { return this.offerNumberFromTemplate; }
            set
            {
                this.offerNumberFromTemplate = value;
                 OnPropertyChanged("OfferNumberFromTemplate");
            }
        }

        /// <summary>
        /// The contact is looked up in ContactsSource, which may be narrowed to the current
        /// contractor. If the contact belongs to a contractor, that contractor is put into
        /// ContractorData, which fires the contractor-changed handlers and filters ContactsSource
        /// to that contractor. A contact without a contractor, or one not found, leaves the
        /// contractor as it is.
        /// </summary>
        public int? ContactId
        {
            get { return this.contactId; }
            set
            {
                if (this.contactId == value)
                {
                    return;
                }

                this.contactId = value;
                var contactInfo = this.ContactsSource.FirstOrDefault(c => c.Id == value);

                if (contactInfo != null)
                {
                    if (contactInfo.ContractorId != null)
                    {
                        this.ContractorData.ContractorId = contactInfo.ContractorId;
                    }
                }

                 OnPropertyChanged("ContactId");
            }
        }

        public int? OfferStatusId
        {
            get { return this.offerStatusId; }
            set
            {
                if (this.offerStatusId != value)
                {
                    this.offerStatusId = value;
                    OnPropertyChanged("OfferStatusId");
                }
            }
        }

        public string Subject
        {
            get { return this.subject; }
            set
            {
                this.subject = value;
                 OnPropertyChanged("Subject");
            }
        }

        /// <summary>
        /// SellingPriceTypeChanged is raised only when both the old and new ids are non-null and no
        /// load is running. The first assignment from null, or clearing to null, is silent. The
        /// event always has the handler attached in the constructor.
        /// </summary>
        public int? SellingPriceTypeId
        {
            get
            {
                return this.sellingPriceTypeId;
            }
            set
            {
                if (this.sellingPriceTypeId == value)
                {
                    return;
                }
                int? oldId = this.sellingPriceTypeId;
                this.sellingPriceTypeId = value;
                 OnPropertyChanged("SellingPriceTypeId");


                if (oldId != null && sellingPriceTypeId != null && !IsLoadingData)
                {
                    SellingPriceTypeChanged((int)oldId, (int)sellingPriceTypeId);
                }
            }
        }

        /// <summary>
        /// PriceKindChanged is raised after the notification, only outside loading and only for a
        /// non-null value.
        /// </summary>
        public bool? IsGross
        {
            get { return this.isGross; }
            set
            {
                if (this.isGross == value)
                {
                    return;
                }

                this.isGross = value;
                 OnPropertyChanged("IsGross");

                if (!IsLoadingData && isGross != null)
                {
                    PriceKindChanged((bool)this.isGross);
                }
            }
        }

        /// <summary>
        /// new bool() is false, and with only a getter these two flags can never become true.
        /// </summary>
        public bool CanChangeKind { get; } = new bool();

        public bool CanChangeTag { get; } = new bool();

        public bool IsContractorChangeNotAllowed
        {
            get
            {
                return false;
            }
        }

        public bool IsIncidentialContractorChangeNotAllowed
        {
            get
            {
                return false;
            }
        }

        public bool IsCancelled { get; private set; }

        [DirtyCheck]
        public string Description
        {
            get { return this.description; }
            set
            {
                if (value != this.description)
                {
                    this.description = value;
                     OnPropertyChanged("Description");
                }
            }
        }

        [DirtyCheck]
        public string ReceivedBy
        {
            get { return this.receivedBy; }
            set
            {
                if (this.receivedBy == value)
                {
                    return;
                }

                this.receivedBy = value;
                 OnPropertyChanged("ReceivedBy");
            }
        }

        [DirtyCheck]
        public DateTime? OfferDate
        {
            get { return this.offerDate; }
            set
            {
                if (this.offerDate == value)
                {
                    return;
                }
                this.offerDate = value;
                 OnPropertyChanged("OfferDate");
            }
        }

        [DirtyCheck]
        public DateTime? ExpirationDate
        {
            get { return this.expirationDate; }
            set
            {
                if (this.expirationDate == value)
                {
                    return;
                }
                this.expirationDate = value;
                 OnPropertyChanged("ExpirationDate");
            }
        }

        /// <summary>
        /// Assigning it does not raise PropertyChanged by itself. The SaleDate branch of
        /// DocumentGridViewModel_PropertyChanged reacts only to a notification carrying that name.
        /// </summary>
        public DateTime? SaleDate { get; set; }

        [DirtyCheck]
        public DateTime? Deadline
        {
            get { return this.deadline; }
            set
            {
                if (this.deadline == value)
                {
                    return;
                }

                this.deadline = value;
                 OnPropertyChanged("Deadline");
            }
        }

        public void RecalculateDeadline()
        {
        }

        /// <summary>
        /// The selected register's type, or null when no register is resolved. The payment form
        /// filters and checks compare against it.
        /// </summary>
        public int? RegisterTypeId
        {
            get { return PaymentRegister?.RegistryType; }
        }

        /// <summary>
        /// A non-null id resolves the register entity before anything else, because SetPaymentForm
        /// and the PaymentFormId check read its type. Outside loading, a payment form is then
        /// picked for the new register. Clearing the id clears both the register and the form.
        /// Afterwards, bindings are told to reread the register and the list of forms.
        /// </summary>
        [DirtyCheck]
        public int? PaymentRegisterId
        {
            get { return this.paymentRegisterId; }
            set
            {
                if (this.paymentRegisterId == value)
                {
                    return;
                }
                this.paymentRegisterId = value;
                if (value != null)
                {
                    this.paymentRegister = this.cashRegistryRepository.GetAll().FirstOrDefault(r => r.Id == this.paymentRegisterId);
                    if (!IsLoadingData)
                    {
                        this.SetPaymentForm();
                    }
                }
                else
                {
                    this.paymentRegister = null;
                    this.PaymentFormId = null;
                }
                 OnPropertyChanged("PaymentRegisterId");
                 OnPropertyChanged("PaymentRegister");
                 OnPropertyChanged("PaymentFormsSource");
            }
        }

        /// <summary>
        /// Tries three things in order and stops at the first that applies. First, use the
        /// register's default form. Second, if exactly one form fits the register, take it. Third,
        /// if the current form belongs to another register type, clear it. Otherwise the current
        /// form stays.
        /// </summary>
        private void SetPaymentForm()
        {
            if (PaymentRegister.DefaultIdPaymentForm != null)
            {
                SetPaymentFormById(PaymentRegister.DefaultIdPaymentForm);
                return;
            }

            if (PaymentFormsSource.Count() == 1)
            {
                SetPaymentFormById(PaymentFormsSource.First().Id);
                return;
            }

            if (PaymentFormId != null && paymentFormRepository.GetFormRegisterType((int)PaymentFormId) != RegisterTypeId)
            {
                SetPaymentFormById(null);
            }
        }

        public CashRegistry PaymentRegister
        {
            get { return this.paymentRegister; }
        }

        /// <summary>
        /// Stores the payment form's Klient key, not its Id: SetPaymentFormById converts Id to
        /// Klient, and PaymentForm and OnCollectData convert back. A value is accepted only if its
        /// register type equals RegisterTypeId; anything else, including null, stores null. Setting
        /// a form before its register therefore clears the form.
        /// </summary>
        [DirtyCheck, DocumentRequired(ErrorMessageFormatKey = "Validation_MissingPaymentRegister")]
        public int? PaymentFormId
        {
            get
            {
                return this.paymentFormId;
            }
            set
            {
                if (this.paymentFormId == value)
                {
                    return;
                }

                if (value != null && this.paymentFormRepository.GetFormRegisterType((int)value) == RegisterTypeId)
                {
                    this.paymentFormId = value;
                    this.RecalculateDeadline();
                }
                else
                {
                    this.paymentFormId = null;
                }

                 OnPropertyChanged("PaymentFormId");
                 OnPropertyChanged("PaymentForm");
            }
        }

        /// <summary>
        /// Resolved from the repository by Klient on every read; null when no form is set.
        /// </summary>
        [DocumentRequired(ErrorMessageFormatKey = "Validation_MissingPaymentForm")]
        public PaymentForm PaymentForm
        {
            get { return this.paymentFormId == null ? null : this.paymentFormRepository.GetByKlient((int)this.paymentFormId); }
        }

        /// <summary>
        /// Null and empty count as the same value, so switching between them changes nothing.
        /// Outside loading, CurrencyChanged is raised with the old and new values after the
        /// notification.
        /// </summary>
        [DirtyCheck]
        public string Currency
        {
            get { return this.currency; }
            set
            {
                if ((currency ?? "") != (value ?? ""))
                {
                    string oldValue = currency;

                    this.currency = value;
                    

                     OnPropertyChanged("Currency");
                    if (!IsLoadingData)
                    {
                        CurrencyChanged(oldValue, this.currency);
                    }
                }
            }
        }

        /// <summary>
        /// There is no equality check, so every assignment outside loading raises
        /// ZeroVatRateChanged and starts a recalculation, even when the value is unchanged.
        /// </summary>
        [DirtyCheck]
        public bool ZeroVatRate
        {
            get { return this.zeroVatRate; }
            set
            {
                this.zeroVatRate = value;
                 OnPropertyChanged("ZeroVatRate");

                if (!IsLoadingData)
                {
                    ZeroVatRateChanged(this.zeroVatRate);
                }
            }
        }

        /// <summary>
        /// The incoming value is compared before clamping. A rate of zero or below is stored as 1.
        /// For example, setting 0 over a current rate of 1 passes the equality check, is clamped to
        /// 1, and still raises CurrencyRateChanged(1, 1). A null rate is reported as 1 in the event
        /// arguments.
        /// </summary>
        [DirtyCheck]
        public decimal? CurrencyRate
        {
            get { return this.currencyRate; }
            set
            {
                const int defaultRate = 1;

                if (currencyRate == value)
                {
                    return;
                }

                decimal? oldCurrencyRate = this.currencyRate;

                this.currencyRate = value;

                if (this.currencyRate != null && this.currencyRate <= 0) this.currencyRate = defaultRate;


                 OnPropertyChanged("CurrencyRate");

                if (!IsLoadingData)
                {
                    CurrencyRateChanged(oldCurrencyRate ?? 1, this.currencyRate ?? 1);
                }

            }
        }

        public bool IsCurrencyRateEditable
        {
            get { return true; }
        }

        /// <summary>
        /// Only ids present in DepartmentsSource are accepted; others are silently ignored. As a
        /// result, InitializeForNewDocument assigning 0 when no department is chosen leaves the
        /// department unchanged, unless a department with id 0 exists. An accepted id also loads
        /// the Department entity used by OnCollectData and by the payment register fallback.
        /// </summary>
        [DirtyCheck]
        public int DepartmentId
        {
            get { return this.departmentId; }
            set
            {
                if (this.departmentId == value)
                {
                    return;
                }

                if (value == 0 && DepartmentsSource != null && DepartmentsSource.Any(x => x.Id == departmentId) == false)
                {
                    return;
                }

                if (DepartmentsSource.Any(x => x.Id == value) == false)
                {
                    return;
                }

                this.departmentId = value;
                this.Department = this.departmentRepository.GetById(this.departmentId);
                 OnPropertyChanged("DepartmentId");
                 OnPropertyChanged("Department");
            }
        }

        public Department Department { get; private set; }

        /// <summary>
        /// Amount to pay is the gross value minus payments already recorded. For example, gross
        /// 1000 with 250 paid gives 750.
        /// </summary>
        private void SetAmountToPay(decimal gross)
        {
            amountToPay = gross - documentPaymentsSum;
             OnPropertyChanged("AmountToPay");
             OnPropertyChanged("IsContractorChangeNotAllowed");
             OnPropertyChanged("DocumentAllowEditPositions");
        }

        public decimal? AmountToPay
        {
            get { return amountToPay; }
            set
            {
                amountToPay = value;
                 OnPropertyChanged("AmountToPay");
                 OnPropertyChanged("IsContractorChangeNotAllowed");
                 OnPropertyChanged("IsIncidentialContractorChangeNotAllowed");
                 OnPropertyChanged("DocumentAllowEditPositions");
            }
        }

        public bool IsAmountToPayVisible
        {
            get { return true; }
        }

        /// <summary>
        /// A change to the gross value also recomputes AmountToPay through SetAmountToPay before
        /// its own notification.
        /// </summary>
        public decimal GrossValue
        {
            get { return grossValue; }
            set
            {
                if (grossValue != value)
                {
                    grossValue = value;
                    SetAmountToPay(grossValue);
                     OnPropertyChanged("GrossValue");
                }
            }
        }

        public decimal VatValue
        {
            get { return vatValue; }
            set
            {
                if (vatValue != value)
                {
                    vatValue = value;
                     OnPropertyChanged("VatValue");
                }
            }
        }

        public decimal NetValue
        {
            get { return netValue; }
            set
            {
                if (netValue != value)
                {
                    netValue = value;
                     OnPropertyChanged("NetValue");
                }
            }
        }

        /// <summary>
        /// Read by GetPositionsDiscountParam as the default discount when a contractor is chosen
        /// and the positions have no amount discount.
        /// </summary>
        public double ContractorDiscount { get; private set; }

        [DirtyCheck]
        public string ReferenceField
        {
            get => this.referenceField;
            set
            {
                this.referenceField = value;
                OnPropertyChanged("ReferenceField");
            }
        }

        /// <summary>
        /// The commands read ContractorData and positionsViewModel only when they run, so the
        /// injected children do not have to exist yet at construction. The add-contractor commands
        /// pass a callback that puts the newly created contractor's id into the contractor or the
        /// receiver slot.
        /// </summary>
        public void InitializeCommands()
        {
            ToolbarCommands = new ObservableCollection<ICommand>(offerDocumentCommands);
            showCurrencyCommand = new DelegateCommand(() => ShowCurrency());
            saveInBufferCommand = new DelegateCommand(() => SaveInBuffer());
            contractorPreviewCommand = new DelegateCommand(() => talsazoNavigator.ShowContractor(ContractorData.ContractorId));
            receiverPreviewCommand = new DelegateCommand(() => talsazoNavigator.ShowContractor(ContractorData.ReceiverId));
            removeDocumentPositionsCommand = new DelegateCommand(() => positionsViewModel.AskAndRemovePositions());
            useIncidentalContractorDataCommand = new DelegateCommand(() => ContractorData.IsIncidentalContractor = true);
            useIncidentalDeliveryDataCommand = new DelegateCommand(() => ContractorData.IsIncidentalReceiver = true);
            contractorAddCommand = new DelegateCommand(() => talsazoNavigator.AddContractor(LinkClient, id => ContractorData.ContractorId = id));
            receiverAddCommand = new DelegateCommand(() => talsazoNavigator.AddContractor(LinkClient, id => ContractorData.ReceiverId = id));
            initializePositionCommand = new DelegateCommand<OfferDocumentPositionViewModel>(p => positionsViewModel.InitializePosition(p));
        }

        public ICommand SaveInBufferCommand
        {
            get { return this.saveInBufferCommand; }
        }

        public ICommand ContractorPreviewCommand
        {
            get { return this.contractorPreviewCommand; }
        }

        public ICommand ReceiverPreviewCommand
        {
            get { return this.receiverPreviewCommand; }
        }

        public ICommand RemoveDocumentPositionsCommand
        {
            get { return this.removeDocumentPositionsCommand; }
        }

        public ICommand UseIncidentalContractorDataCommand
        {
            get { return this.useIncidentalContractorDataCommand; }
        }

        public ICommand UseIncidentalDeliveryDataCommand
        {
            get { return this.useIncidentalDeliveryDataCommand; }
        }

        public ICommand ContractorAddCommand
        {
            get { return this.contractorAddCommand; }
        }

        public ICommand ReceiverAddCommand
        {
            get { return this.receiverAddCommand; }
        }

        public ICommand InitializePositionCommand
        {
            get { return this.initializePositionCommand; }
        }

        public ICommand ShowCurrencyCommand
        {
            get { return showCurrencyCommand; }
        }

        /// <summary>
        /// Needs a chosen currency, otherwise it only shows a message. It asks the currency
        /// manager, through the variant that forces its dialog, for the rate at the issue date or
        /// at the current time. A result of 0 leaves the current rate unchanged.
        /// </summary>
        public void ShowCurrency()
        {
            if (string.IsNullOrWhiteSpace(currency))
            {
                ShowMessageService.ShowMessage("Waluta powinna być wybrana", null);
                return;
            }

            double rate = currencyManager.GetCurrencyRateWithoutFactorForDateForceDialog(currency, true, IssueDate ?? DateTime.Now);
            if (!rate.Equals(0.0d))
            {
                CurrencyRate = (decimal)rate;
            }
        }

        /// <summary>
        /// Same lookup as ShowCurrency but without forcing a dialog, and the result is assigned
        /// even when it is 0. The CurrencyRate setter then stores 1, because it replaces rates of
        /// zero or below.
        /// </summary>
        public void ApplyCurrency()
        {
            if (string.IsNullOrWhiteSpace(currency))
            {
                return;
            }

            CurrencyRate = (decimal) currencyManager.GetCurrencyRateWithoutFactorForDate(currency, true, IssueDate ?? DateTime.Now);
        }

        protected override IOfferDocumentDTO CreateDTO()
        {
            var ret = new OfferDocumentDTO();
            return ret;
        }
        /// <summary>
        /// Serialises the DTO to XML through DynamicHelperXML.
        /// </summary>
        protected override string CreateSerializedDTO(object obj)
        {
            return ObjectToXMLGeneric(obj);
        }

        protected override string CreateJsonFromDTO(object obj)
        {
            throw new NotImplementedException();
        }

        public string ObjectToXMLGeneric(object obj)
        {
            return PrilaDex.Handel.Interfaces.DTO.DynamicHelperXML.DynamicHelperXML.ToXmlString(obj).ToString();
        }

        /// <summary>
        /// Requires Id to be set; Id.Value throws for a new offer.
        /// </summary>
        protected override IOfferDocumentDTO Load()
        {
            return newOfferService.Load(Id.Value);
        }


        /// <summary>
        /// Copies the stored header into the properties while LoadData holds IsLoadingData, so
        /// price, currency and payment-form side effects are skipped. The register is assigned
        /// before the form, because the form is checked against the register's type. Currency
        /// values are applied only when the stored offer uses currency. DepartmentId and KindId
        /// must be non-null, or .Value throws. IsDirty is reset after every setter has run, and the
        /// address prompt stays off until editing starts.
        /// </summary>
        protected override void OnLoadData(IOfferDocumentDTO dto)
        {
            canAskForContratorAddress = false;
            Id = dto.Id;
            this.DepartmentId = dto.DepartmentId.Value;
            OfferNumber = dto.OfferNumber;
            OfferNumberFromTemplate = dto.OfferNumberFromTemplate;
            Subject = dto.Subject;
            ContactId = dto.ContactId;
            OfferDate = dto.OfferDate;
            ExpirationDate = dto.ExpirationDate;
            base.IssueDate = dto.IssueDate;
            this.PaymentRegisterId = dto.PaymentRegisterId;
            this.SetPaymentFormById(dto.PaymentFormId);

            if (dto.IsCurrencyVisible)
            {
                this.IsCurrencyVisible = true;
                this.Currency = dto.Currency;
                this.CurrencyRate = dto.CurrencyRate;
                this.ZeroVatRate = dto.ZeroVatRate;
            }

            this.DepartmentId = dto.DepartmentId.Value;
            SellingPriceTypeId = dto.SellingPriceTypeId;
            IsGross = dto.IsGross;

            if (!isMadeFromCopy)
            {
                OfferStatusId = dto.OfferStatusId;
            }

            SelectedTags = Managers.TagsManager.DisconectTags(dto.Tags);
            this.ReferenceField = dto.ReferenceField;
            base.TagField = dto.Tag;
            base.KindId = dto.KindId.Value;
            // AmountToPay is set first, but the GrossValue setter recomputes it from gross minus
            // documentPaymentsSum. InitializeAmountToPayValues then loads the real payment sum and
            // restores the stored amount. For example, a stored amount of 400 with gross 1000 is
            // first overwritten with 1000 on a fresh load and then set back to 400.
            AmountToPay = dto.AmountToPay;
            this.VatValue = dto.ValueVat;
            this.GrossValue = dto.SummaryGrossPrice;
            this.NetValue = dto.SummaryNetPriceAfterDiscount;

            base.OnLoadData(dto);

            // The related-documents child is always pointed at this offer. For a copy, its list is
            // not loaded and the history is skipped.
            this.RelatedDocumentsViewModel.DocumentId = Id.GetValueOrDefault();
            this.RelatedDocumentsViewModel.TableId = Tables.DokumentyOferta;

            if (!isMadeFromCopy)
            {
                this.RelatedDocumentsViewModel.InitializeReletedDocumentSource();

                if (Id.HasValue)
                {
                    HistoryViewModel.OfferId = (int)Id;
                    HistoryViewModel.UpdateChangesCollection();
                }
            }

            // The window title uses the templated number, although the check is on OfferNumber.
            if (this.OfferNumber != null)
            {
                this.HeaderInfo = string.Format("Oferta: {0}", this.OfferNumberFromTemplate);
            }

            InitializeAmountToPayValues(dto);

            IsDirty = false;

             OnPropertyChanged("IsContractorChangeNotAllowed");
             OnPropertyChanged("IsIncidentialContractorChangeNotAllowed");
             OnPropertyChanged("DocumentAllowEditPositions");

            SetReceiverFromRelatedWzDocument();
        }

        /// <summary>
        /// Needs a LinkClient. For each chosen product id a new position is added to the
        /// collection, and its ProductId is set only after it is there. A null result from the
        /// chooser adds nothing.
        /// </summary>
        protected override void AddManyItems()
        {
            if (this.LinkClient != null)
            {
                this.talsazoNavigator.ChooseProducts(this.LinkClient, (data) =>
                {
                    if (data != null)
                    {
                        foreach (int productId in data.Items)
                        {
                            var positionVm = new OfferDocumentPositionViewModel();
                            this.positionsViewModel.Positions.Add(positionVm);
                            positionVm.ProductId = productId;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// IsLoadingData is set for the whole load and cleared in finally, even if loading throws.
        /// The header is filled before the children. In copy mode the attachments child starts a
        /// new document instead of loading the source's attachments. Null children are skipped.
        /// IsDirty is reset again after the children have loaded.
        /// </summary>
        public override void LoadData(IOfferDocumentDTO dto)
        {
            try
            {
                IsLoadingData = true;
                OnLoadData(dto);


                foreach (var item in this.ChildViewModels)
                {
                    if (item != null)
                    {
                        if (item is DocumentDetailsAttachmentsViewModel<IOfferDocumentDTO> && isMadeFromCopy == true)
                        {
                            item.NewDocument(null);
                        }
                        else
                        {
                            item.LoadData(dto);
                        }
                    }
                }

                IsDirty = false;
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Fills the DTO after the base has collected its part. The department is written only when
        /// one is resolved. Currency and rate are written only when the currency section is
        /// visible. PaymentForm?.Id turns the stored Klient key back into the form's Id.
        /// </summary>
        protected override void OnCollectData(IOfferDocumentDTO dto)
        {
            base.OnCollectData(dto);

            dto.Id = Id ?? 0;

            if (Department != null)
            {
                dto.DepartmentId = Department.Id;
                dto.DepartmentCode = Department.Shortcut;
            }

            dto.TableId = (int)Tables.DokumentyOferta;
            dto.OfferNumber = OfferNumber;
            dto.OfferNumberFromTemplate = OfferNumberFromTemplate;
            dto.Subject = Subject;
            dto.ContactId = ContactId;
            dto.OfferDate = OfferDate;
            dto.ExpirationDate = ExpirationDate;
            dto.IssueDate = IssueDate;
            dto.PaymentRegisterId = PaymentRegisterId;
            dto.PaymentFormId = PaymentForm?.Id;
            dto.PaymentFormName = PaymentForm?.Name;
            dto.PaymentRegisterCode = PaymentRegister?.Name;
            dto.IsCurrencyVisible = IsCurrencyVisible;

            if (IsCurrencyVisible)
            {
                dto.Currency = Currency;
                dto.CurrencyRate = CurrencyRate;
            }

            dto.SellingPriceTypeId = SellingPriceTypeId;
            dto.IsGross = IsGross;
            dto.OfferStatusId = OfferStatusId;
            dto.Tags = Managers.TagsManager.ConnectTags(SelectedTags);
            dto.ReferenceField = ReferenceField;
            dto.Tag = TagField;
            dto.KindId = KindId;
            dto.AmountToPay = AmountToPay;
            dto.GrossValue = GrossValue;
            dto.ValueVat = VatValue;
            dto.ValueNet = NetValue;
            dto.SummaryGrossPrice = GrossValue;
            dto.SummaryNetPriceAfterDiscount = NetValue;
            dto.SummaryNetPriceBeforeDiscount = 0;
            dto.ZeroVatRate = this.ZeroVatRate;

            // The net value before discount depends on the price kind. For gross, each position
            // adds ValueNet + DiscountAmount; for example, net 90 with discount 10 and net 45 with
            // discount 5 give 150. For net, each position adds ValueBeforDiscount. A null IsGross
            // takes the net branch.
            if (IsGross == true)
            {
                foreach (var position in positionsViewModel.Positions)
                {
                    dto.SummaryNetPriceBeforeDiscount += position.ValueNet + position.DiscountAmount;
                }
            }
            else
            {
                foreach (var position in positionsViewModel.Positions)
                {
                    dto.SummaryNetPriceBeforeDiscount += position.ValueBeforDiscount;
                }
            }
        }

        /// <summary>
        /// On success, Id is taken from the DTO as it stands after the service call, so later saves
        /// and loads refer to that record. A failed save leaves Id unchanged.
        /// </summary>
        protected override bool Save(IOfferDocumentDTO dto)
        {
            if (newOfferService.Save(dto))
            {
                this.Id = dto.Id;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Editing turns the address prompt back on. For an existing offer, the order factory is
        /// asked whether it can be edited. A result of 0 refuses the edit and skips the base check.
        /// A new or copied offer has no Id, so only the base check applies.
        /// </summary>
        protected override void OnBeforeEdit(ref bool canEdit)
        {
            canAskForContratorAddress = true;
            object currentDocumentId = GetCurrentItemId();
            if (currentDocumentId != null)
            {
                var orderStatus = this.orderFactory.CanEditOffer((int)currentDocumentId);
                if (orderStatus == 0)
                {
                    canEdit = false;
                    return;
                }
            }

            base.OnBeforeEdit(ref canEdit);
        }

        /// <summary>
        /// KindId must be supplied; .Value throws otherwise. The kind's defaults are applied before
        /// the base handles the new document.
        /// </summary>
        protected override void OnNewDocument(NewDocumentParameters parameters)
        {
            var offerKind = offerKindsRepository.GetById(parameters.KindId.Value);
            InitializeForNewDocument(offerKind);
            base.OnNewDocument(parameters);
            canAskForContratorAddress = true;
        }


        /// <summary>
        /// Sets defaults in layers, each later step overriding the earlier ones. First the selected
        /// department (a warning if none), today's date for both dates, and the price type and kind
        /// from work parameter 1100. Next a payment register from the user's or the department's
        /// defaults. Finally the offer kind's values. Then the dirty flag is cleared and a number
        /// is generated from date, department and currency.
        /// </summary>
        public void InitializeForNewDocument(OfferKind offerKind)
        {
            int department = this.talsazoContextManager.GetSelectedDepartment();
            if (department <= 0)
            {
                this.ShowMessageService.ShowMessage("Nie wybrano działu", null);
            }
            this.DepartmentId = department;
            this.ExpirationDate = DateTime.Now.Date;
            this.OfferDate = DateTime.Now.Date;

            WorkParameter parameter = this.workParametersRepository.GetParameterById(1100);
            // Accepted values are 2–9 and 32–63. The parity gives the price kind and half the even
            // part gives the type id. For example, 7 gives s = 1, SellingPriceTypeId 3 and net
            // prices, while 32 gives s = 0, id 16 and gross. Any other value, or a missing
            // parameter, falls back to the lowest active price type with net prices.
            if ((parameter != null) && (((parameter.NumericValue >= 2.0) && (parameter.NumericValue <= 9.0)) || ((parameter.NumericValue >= 32.0) && (parameter.NumericValue <= 63.0))))
            {
                short s = (short)(parameter.NumericValue % 2.0);
                this.SellingPriceTypeId = (int)((parameter.NumericValue - s) / 2.0);
                this.IsGross = new bool?(s == 0);
            }
            else
            {
                SelectDefaultSellingPriceType();
                this.IsGross = new bool?(false);
            }
            int num;
            // The user's default register wins, together with the user's default form. Otherwise
            // the department's register and form are used. With neither, and no department, no
            // register is set.
            if ((num = this.talsazoContextManager.GetDefaultPaymentRegistryForCurrentUser()) != 0)
            {
                this.PaymentRegisterId = new int?(num);
                this.SetPaymentFormById(new int?(this.talsazoContextManager.GetDefaultPaymentFormForCurrentUser()));
            }
            else if ((num = this.Department?.PaymentRegisterId ?? 0) != 0)
            {
                this.PaymentRegisterId = new int?(num);
                this.SetPaymentFormById(this.Department?.PaymentFormId);
            }
            InitializeWithOfferKindValues(offerKind);

            IsDirty = false;

            this.OfferNumberFromTemplate = this.offerApplicationService.GetOfferNumber(new Offer { OfferDate = OfferDate, DeprtmentId = DepartmentId, Currency = Currency }, null);
            this.OfferNumber = this.OfferNumberFromTemplate;
        }

        /// <summary>
        /// Loads the source through Edit while isMadeFromCopy is set, so the status, related
        /// documents, history and attachments are not carried over. The Id and the attachments'
        /// document id are then cleared, so saving creates a new record. A new number is generated,
        /// and the edit command runs. With Id null, OnBeforeEdit skips the order check.
        /// </summary>
        public void InitializeCopy(int sourceId)
        {
            this.isMadeFromCopy = true;
            this.Edit(sourceId);

            this.Id = null;
            this.AttachmentsViewModel.DocumentId = 0;
            this.OfferNumberFromTemplate = offerApplicationService.GetOfferNumber(new Offer { OfferDate = OfferDate, DeprtmentId = DepartmentId, Currency = Currency }, null);
            this.OfferNumber = this.OfferNumberFromTemplate;
            this.EditCommand.Execute(null);
        }

        /// <summary>
        /// Only the kind's non-null, non-blank values override what was set before. The register is
        /// assigned before the form, so the form check sees the right register type.
        /// IsCurrencyVisible is assigned in every case, and turning it off clears the currency and
        /// rate.
        /// </summary>
        private void InitializeWithOfferKindValues(OfferKind offerKind)
        {
            if (offerKind.DepartmentId != null)
                this.DepartmentId = (int)offerKind.DepartmentId;
            if (offerKind.SellingPriceTypeId != null)
                this.SellingPriceTypeId = offerKind.SellingPriceTypeId;
            if (offerKind.IsGross != null)
                this.IsGross = offerKind.IsGross;
            if (string.IsNullOrWhiteSpace(offerKind.TagField) == false)
                this.TagField = offerKind.TagField;
            if (offerKind.PaymentRegisterId != null)
                this.PaymentRegisterId = offerKind.PaymentRegisterId;
            if (offerKind.PaymentFormId != null)
                this.PaymentFormId = offerKind.PaymentFormId;
            IsCurrencyVisible = offerKind.OfferInCurrency;
        }

        /// <summary>
        /// Looks up the form by its Id (0 when null) and stores its Klient key. An unknown id
        /// clears the form, because the lookup yields null.
        /// </summary>
        private void SetPaymentFormById(int? formId)
        {
            PaymentFormId = paymentFormRepository.GetById(formId ?? 0)?.Klient;

            OnPropertyChanged("PaymentFormsSource");
        }

        /// <summary>
        /// Takes the lowest Id among active price types. With none, FirstOrDefault gives 0.
        /// </summary>
        public void SelectDefaultSellingPriceType()
        {
            SellingPriceTypeId = SellingPriceTypesSource.OrderBy(t => t.Id).Select(t => t.Id).FirstOrDefault();
        }

        private void SetReceiverFromRelatedWzDocument()
        {
        }

        /// <summary>
        /// Writes the register and form backing fields directly, so it runs no register-type check,
        /// picks no form, and raises notifications only for PaymentFormsSource.
        /// </summary>
        private void SetPayments(IOfferDocumentDTO doc)
        {
            paymentRegisterId = doc.PaymentRegisterId;
            if (paymentRegisterId != null)
            {
                paymentRegister = this.cashRegistryRepository.GetAll().FirstOrDefault(r => r.Id == this.paymentRegisterId);
            }

            paymentFormId = doc.PaymentFormId;
             OnPropertyChanged("PaymentFormsSource");
        }

        /// <summary>
        /// The payment sum is read only for a saved offer; a new offer keeps its previous sum. A
        /// stored amount overrides the value just derived from gross.
        /// </summary>
        private void InitializeAmountToPayValues(IOfferDocumentDTO dto)
        {
            if (Id != null)
            {
                documentPaymentsSum = newOfferRepository.GetDocumentPaymentsSum((int)Id);
            }

            if (dto.AmountToPay != null)
            {
                AmountToPay = dto.AmountToPay;
            }
        }

        /// <summary>
        /// Positions without a product are sent as product 0. A missing price type is sent as 0,
        /// and a missing date as the current time.
        /// </summary>
        private void AskForProductCurrencyRate(DateTime? operationDate)
        {
            var productIds = positionsViewModel.Positions.Select(p => p.ProductId ?? 0).ToArray();
            this.talsazoPositionManager.AskForProductCurrencyRate(operationDate ?? DateTime.Now, SellingPriceTypeId.GetValueOrDefault(), productIds, productIds.Length);
        }

        public void SetContact(int id)
        {
            ContactId = id;
        }

        public void SetContractor(int contractorId)
        {
            if (ContractorData != null)
            {
                ContractorData.ContractorId = contractorId;
            }
        }

        /// <summary>
        /// A read-only or clean window closes at once. Otherwise the user chooses: Yes saves the
        /// current data and keeps the window open if saving fails, No discards the changes, and
        /// Cancel or any other answer keeps the window open.
        /// </summary>
        public override bool CanClose()
        {
            if (!IsReadOnly && IsDirty)
            {
                var dialogResult = ShowMessageService.ShowMessage("Dane dokumentu zostały zmodyfikowane.\nCzy zapisać zmiany?", "Sage Lorvomex", PossibleResults.YesNoCancel,
                    MessageType.Question, MessageResult.Cancel, null);

                switch (dialogResult)
                {
                    case MessageResult.No:
                        break;
                    case MessageResult.Yes:
                        IOfferDocumentDTO dtoToSave = GetData();
                        if (!Save(dtoToSave))
                        {
                            return false;
                        }
                        break;
                    default:
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Guard for header changes. While a handler that changes several header values holds it,
        /// the other recalculation handlers return early, so one combined recalculation runs at the
        /// end instead of one per setter.
        /// </summary>
        public bool IsRecalculatingHeader { get; protected set; }
        public event SellingPriceTypeChanged SellingPriceTypeChanged;
        public event PriceKindChanged PriceKindChanged;
        public event CurrencyChanged CurrencyChanged;
        public event CurrencyRateChanged CurrencyRateChanged;
        public event DepartmentChanged DepartmentChanged;
        public event ZeroVatRateChanged ZeroVatRateChanged;

        /// <summary>
        /// Each header event is routed to a handler that starts a position recalculation unless
        /// IsRecalculatingHeader is set.
        /// </summary>
        private void AttachRecalculationEventHandlers()
        {
            CurrencyChanged += RecalculateOnCurrencyChanged;
            CurrencyRateChanged += RecalcualteOnCurrencyRateChanged;
            PriceKindChanged += RecalculateOnPriceKindChanged;
            SellingPriceTypeChanged += RecalculateOnSellingPriceTypeChanged;
            DepartmentChanged += RecalculateOnDepartmentChanged;
            ZeroVatRateChanged += RecalculateOnZeroVatRateChanged;
        }

        /// <summary>
        /// Recomputes the header totals after a position recalculation, as
        /// allPositionsRecalculation is false.
        /// </summary>
        private void Position_PostionRecalculated()
        {
            if (allPositionsRecalculation == false)
                RecalculateVatHeaderInfo();
        }

        /// <summary>
        /// The rate is the currency rate only when the currency section is visible and the rate is
        /// non-zero; otherwise it is 1. A null IsGross counts as gross. For a saved offer, the VAT
        /// rates child decides whether VAT is summed per position (method 1). Each position is sent
        /// with its VAT rate id (0 when none) and its value after discount. Setting GrossValue also
        /// updates AmountToPay.
        /// </summary>
        public void RecalculateVatHeaderInfo()
        {
            decimal currencyRate = (IsCurrencyVisible == true && CurrencyRate != null && CurrencyRate != 0 ? (decimal)CurrencyRate : 1);
            VatCalculationRequest vatCalculationRequest = new VatCalculationRequest { IsGross = IsGross ?? true, CurrencyRate = currencyRate };

            if (Id != null)
            {
                vatCalculationRequest.SumOfPositionsCalculationMethod = (VatRatesViewModel.CalculateVatMethod == 1);
            }

            if (positionsViewModel.Positions != null)
                vatCalculationRequest.Positions = positionsViewModel.Positions.
                    Select(a => new VatCalculationRequestPosition { VatRateId = a.VatRateId ?? 0, Value = a.ValueAfterDiscount }).ToList();
            else
                vatCalculationRequest.Positions = new List<VatCalculationRequestPosition>();

            var vatCalculationResult = talsazoDocumentCalculator.CalculateVate(vatCalculationRequest);

            VatValue = vatCalculationResult.VatValue;
            GrossValue = vatCalculationResult.ValueGross;
            NetValue = vatCalculationResult.ValueNet;
        }

        private void RecalculateOnDepartmentChanged(int oldDepartmentId, int newDepartmentId)
        {
            if (IsRecalculatingHeader)
            {
                return;
            }

            positionsViewModel.FireRecalculatePositionsTask(this, null, false, false);
        }

        /// <summary>
        /// Without a contractor, all contacts are listed. With one, only contacts linked to that
        /// contractor are listed, and ContactId lookups search this narrowed query.
        /// </summary>
        private void UpdateContactsSource(ContractorChangedEventArgs eventArgs)
        {
            if (eventArgs.NewContractorInfo == null)
            {
                ContactsSource = this.contactsApplicationService.GetAllContactDtosIQueryable(WorkingContext);
                OnPropertyChanged("ContactsSource");
                return;
            }
            int contractorId = eventArgs.NewContractorInfo.Id;
            ContactsSource = this.contactsApplicationService.GetAllContactDtosIQueryable(WorkingContext).Where(c => c.ContractorId.HasValue && c.ContractorId == contractorId);
            OnPropertyChanged("ContactsSource");
        }

        /// <summary>
        /// ReceivedBy follows the new contractor's contact person, or becomes null when the
        /// contractor is cleared. A cleared contractor, or a change arriving during another header
        /// change, clears the contractor data. It also clears the receiver when the receiver was
        /// the old contractor. Otherwise the price kind and type are taken from the new contractor
        /// under the guard, so their setters start no recalculations of their own, and a single
        /// recalculation runs after the guard is released.
        /// </summary>
        private void RecalculateOnContractorChanged(ContractorChangedEventArgs eventArgs)
        {
            this.ReceivedBy = eventArgs.NewContractorInfo?.ContactPerson;

            if (IsRecalculatingHeader || eventArgs.NewContractorInfo == null)
            {
                this.ContractorData.ClearContractorData();

                if (this.ContractorData.ReceiverId != null && this.ContractorData.ReceiverId == eventArgs.OldContractorInfo.Id)
                {
                    this.ContractorData.ClearReceiverData();
                }

                return;
            }

            bool recalculations = false;

            try
            {
                IsRecalculatingHeader = true;

                bool? newIsGross = null;

                // An explicit price kind wins; otherwise the gross flag of the contractor's price
                // type is used. For example, an undefined kind with price type 3, where type 3 is
                // gross, gives gross prices. With neither, the current kind stays.
                if (eventArgs.NewContractorInfo.PriceKind != PrilaDex.HandelBusinessLayer.Enums.PriceKind.Undefined)
                {
                    newIsGross = eventArgs.NewContractorInfo.PriceKind == PrilaDex.HandelBusinessLayer.Enums.PriceKind.Gross;
                }
                else if (eventArgs.NewContractorInfo.PriceTypeId != null && eventArgs.NewContractorInfo.PriceTypeId != default(short))
                {
                    var defaultSellingPriceType = this.sellingPriceTypesRepository.GetById((int)eventArgs.NewContractorInfo.PriceTypeId);
                    newIsGross = defaultSellingPriceType.IsGross;
                }

                // With existing positions, nothing changes unless contractor prices are enabled
                // and the user agrees. In that case custom discounts are cleared and the
                // contractor's price type is pushed to the header and to every position. With no
                // positions, the header takes the contractor's values without asking.
                if (this.PositionsViewModel.Positions.Any())
                {
                    if (this.workParametersRepository.ContractorPrices() &&
                        this.ShowMessageService.ShowQuestion(string.Format("Czy chcesz przeliczyć ceny i rabaty dla wszystkich pozycji towarowych na podstawie warunków sprzedaży nowego kontrahenta?")) ==
                        MessageResult.Yes)
                    {
                        recalculations = true;
                        foreach (var posVm in this.PositionsViewModel.Positions)
                        {
                            posVm.ClearCustomDiscount();
                        }

                        if (eventArgs.NewContractorInfo.PriceTypeId != null && eventArgs.NewContractorInfo.PriceTypeId != 0)
                        {
                            this.SellingPriceTypeId = eventArgs.NewContractorInfo.PriceTypeId;
                            foreach (var positionViewModel in this.PositionsViewModel.Positions)
                            {
                                positionViewModel.PositionSellingPriceTypeId = eventArgs.NewContractorInfo.PriceTypeId;
                            }
                        }

                        if (newIsGross.HasValue)
                        {
                            this.IsGross = newIsGross;
                        }
                    }
                }
                else
                {
                    if (eventArgs.NewContractorInfo.PriceTypeId != null && eventArgs.NewContractorInfo.PriceTypeId != 0)
                    {
                        this.SellingPriceTypeId = eventArgs.NewContractorInfo.PriceTypeId;
                    }

                    if (newIsGross.HasValue)
                    {
                        this.IsGross = newIsGross;
                    }
                }
            }
            finally
            {
                IsRecalculatingHeader = false;
            }

            if (recalculations)
            {
                this.PositionsViewModel.FireRecalculatePositionsTask(this, condition: null, contractorChanged: true);
            }

            // The address question is asked only while editing or creating, never during a load.
            // It also needs the work parameter that allows a default address and a contractor with
            // more than one address. If the user agrees, the view is asked to open the
            // additional-data tab.
            if (canAskForContratorAddress == true)
            {
                bool isDefaultAddress = workParametersRepository.CanGetDefaultAddress();

                if (this.ContractorAddressRepository.DoesContractorHasMoreThanOneAddress(eventArgs.NewContractorInfo.Id) && isDefaultAddress && this.ShowMessageService.ShowQuestion(string.Format("Kontrahent posiada zdefiniowane adresy dostaw.\nCzy chcesz wybrać adres inny niż domyślny?")) == MessageResult.Yes)
                {
                    if (ShowAdditionalDataTabWithAddress != null)
                        ShowAdditionalDataTabWithAddress();
                }
            }

        }

        /// <summary>
        /// Acts only when positions exist and prices come from the receiver, that is, when the
        /// ContractorPrices parameter is off. After the user agrees, custom discounts are cleared.
        /// The price type and gross flag are taken over only when the receiver was copied from the
        /// contractor. The recalculation runs after the guard is released.
        /// </summary>
        private void RecalculateOnReceiverChanged(ReceiverChangedEventArgs eventArgs)
        {
            if (IsRecalculatingHeader || eventArgs.NewReceiverInfo == null)
            {
                return;
            }

            bool recalculations = false;
            try
            {
                IsRecalculatingHeader = true;

                if (this.PositionsViewModel.Positions.Any() && workParametersRepository.ContractorPrices() == false)
                {
                    bool? newIsGross = null;

                    if (eventArgs.NewReceiverInfo.PriceKind != PrilaDex.HandelBusinessLayer.Enums.PriceKind.Undefined)
                    {
                        newIsGross = eventArgs.NewReceiverInfo.PriceKind == PrilaDex.HandelBusinessLayer.Enums.PriceKind.Gross;
                    }
                    else if (eventArgs.NewReceiverInfo.PriceTypeId != null && eventArgs.NewReceiverInfo.PriceTypeId != 0)
                    {
                        var defaultSellingPriceType = this.sellingPriceTypesRepository.GetById((int)eventArgs.NewReceiverInfo.PriceTypeId);
                        newIsGross = defaultSellingPriceType.IsGross;
                    }

                    if (this.ShowMessageService.ShowQuestion(string.Format("Czy chcesz przeliczyć ceny i rabaty dla wszystkich pozycji towarowych na podstawie warunków sprzedaży nowego kontrahenta?")) ==
                        MessageResult.Yes)
                    {
                        recalculations = true;
                        foreach (var posVm in this.PositionsViewModel.Positions)
                        {
                            posVm.ClearCustomDiscount();
                        }

                        if (eventArgs.IsReceiverCopiedFromContractor)
                        {

                            if (eventArgs.NewReceiverInfo.PriceTypeId != null && eventArgs.NewReceiverInfo.PriceTypeId != 0)
                            {
                                this.SellingPriceTypeId = eventArgs.NewReceiverInfo.PriceTypeId;
                                foreach (var positionViewModel in this.PositionsViewModel.Positions)
                                {
                                    positionViewModel.PositionSellingPriceTypeId = eventArgs.NewReceiverInfo.PriceTypeId;
                                }
                            }
                        }


                        if (eventArgs.IsReceiverCopiedFromContractor && newIsGross.HasValue)
                        {
                            this.IsGross = newIsGross;
                        }
                    }
                }
            }
            finally
            {
                IsRecalculatingHeader = false;
            }

            if (recalculations)
            {
                this.PositionsViewModel.FireRecalculatePositionsTask(this, condition: null, contractorChanged: true);
            }
        }

        /// <summary>
        /// Skipped while another header change holds the guard, as when a contractor change sets
        /// the price type. Otherwise, if positions exist, the user chooses whether positions priced
        /// with the old type, or with no type of their own, move to the new type. If the new type's
        /// gross flag differs from the header's, IsGross is switched under the guard and every
        /// position is recalculated. Otherwise only positions on the new type are.
        /// </summary>
        private void RecalculateOnSellingPriceTypeChanged(int oldSellingPriceTypeId, int newSellingPriceTypeId)
        {
            if (IsRecalculatingHeader)
            {
                return;
            }

            var oldSellingPriceType = sellingPriceTypesRepository.GetById(oldSellingPriceTypeId);
            var newSellingPriceType = sellingPriceTypesRepository.GetById(newSellingPriceTypeId);

            bool recalculateAll = false;
            try
            {
                IsRecalculatingHeader = true;

                if (PositionsViewModel.Positions.Any())
                {
                    if (ShowMessageService.ShowQuestion(string.Format("Czy chcesz uaktualnić nowy typ ceny w pozycjach wystawionych w cenie {0}?", oldSellingPriceType.Symbol)) == MessageResult.Yes)
                    {
                        // For example, moving from type 1 to 2 with positions on 1, no type and 5
                        // gives 2, 2 and 5 after a Yes, and only the first two are recalculated,
                        // unless the gross flag flips. A No makes each position raise its own
                        // price-type notification instead.
                        foreach (var positionViewModel in PositionsViewModel.Positions)
                        {
                            if (positionViewModel.PositionSellingPriceTypeId == null || positionViewModel.PositionSellingPriceTypeId == oldSellingPriceTypeId)
                            {
                                positionViewModel.PositionSellingPriceTypeId = newSellingPriceTypeId;
                            }
                        }
                    }
                    else
                    {
                        foreach (var positionViewModel in PositionsViewModel.Positions)
                        {
                            positionViewModel.RaiseSellingPriceTypeChanged();
                        }
                    }
                }

                if (IsGross != newSellingPriceType.IsGross)
                {
                    IsGross = newSellingPriceType.IsGross;
                    recalculateAll = true;
                }
            }
            finally
            {
                IsRecalculatingHeader = false;
            }

            PositionsViewModel.FireRecalculatePositionsTask(this, condition: p =>
            {
                if (recalculateAll) return true;

                return p.PositionSellingPriceTypeId == newSellingPriceTypeId;

            }, brutto2netto: false);

        }

        /// <summary>
        /// Differs from the other header handlers in passing true as the third argument of the
        /// recalculation call.
        /// </summary>
        private void RecalculateOnPriceKindChanged(bool isGross)
        {
            if (IsRecalculatingHeader)
            {
                return;
            }

            positionsViewModel.FireRecalculatePositionsTask(this, null, true, false);
        }

        private void RecalcualteOnCurrencyRateChanged(decimal? oldCurrencyRate, decimal? newCurrencyRate)
        {
            if (IsRecalculatingHeader)
            {
                return;
            }

            positionsViewModel.FireRecalculatePositionsTask(this, null, false, false);
        }

        /// <summary>
        /// The rate for the new currency is fetched at the issue date, or at the current time,
        /// under the guard, so the rate setter's own event does not start a second recalculation.
        /// An empty currency keeps the current rate. One recalculation runs afterwards.
        /// </summary>
        private void RecalculateOnCurrencyChanged(string oldCurrency, string newCurrency)
        {
            if (IsRecalculatingHeader)
            {
                return;
            }

            try
            {
                IsRecalculatingHeader = true;

                if (!string.IsNullOrWhiteSpace(currency))
                {
                    CurrencyRate =
                        (decimal) currencyManager.GetCurrencyRateWithoutFactorForDate(currency, true, IssueDate ?? DateTime.Now);
                }
            }
            finally
            {
                IsRecalculatingHeader = false;
            }

            positionsViewModel.FireRecalculatePositionsTask(this, null, false, false);
        }

        private void RecalculateOnZeroVatRateChanged(bool isZeroVatRate)
        {
            if (IsRecalculatingHeader)
            {
                return;
            }

            positionsViewModel.FireRecalculatePositionsTask(this, null, false, false);
        }

        public override void ClosingFrame()
        {
        }

        public event Action<ICollection<AdditionalField>> PositionsAdditionalFieldsAdded;
        public event Action<ICollection<AdditionalField>> PositionsAdditionalFieldsRemoved;

        #region Audit Historii Weryfikacja Zatwierdzenia

        /// <summary>
        /// Only the positions are mapped for the report, through OfferMappingHelper; other report
        /// fields stay at their defaults.
        /// </summary>
        public AdditionalDataForDocumentReport GetDataForReport()
        {
            AdditionalDataForDocumentReport additionalForDocumentReports = new AdditionalDataForDocumentReport();

            var positionsForReport = new List<PositionDtoForReport>();
            positionsForReport.AddRange(Managers.OfferMappingHelper.MapOfferPositionsViewmodelToDtoForReport(positionsViewModel));

            additionalForDocumentReports.PositionsDtoForReport = positionsForReport;
            return additionalForDocumentReports;
        }
        #endregion

        #region Implementation of ILayoutDropDownCompatibable.
        public List<object> ContextMenuItems { get => null; }
        #endregion

        /// <summary>
        /// Uses the same party rule as CatchCnChanges: the contractor when contractor prices are
        /// on, otherwise the receiver. A product id of zero or below, or no such party, returns
        /// false without querying.
        /// </summary>
        public bool IsIndividualSelingPriceForProductActive(int ProductId)
        {
            int? contractorId = workParametersRepository.ContractorPrices() ? ContractorData.ContractorId : ContractorData.ReceiverId;

            if (ProductId <= 0 || contractorId == null)
                return false;

            return sellingPriceTypesRepository.IsIndividualSelingPriceForContractorActive((int)contractorId, ProductId);
        }

        /// <summary>
        /// Reads IsVisibleInContextMenu, InputBindings and WrappedCommand by reflection, so each
        /// plugin type must expose properties with exactly those names. Only key bindings set a
        /// shortcut, and the last one found wins. The "_Edytuj" command shows "Enter" as its
        /// gesture text, while the others use the gesture's display string for the current UI
        /// culture.
        /// </summary>
        private List<CardIndexMenuOperation> ChangeICommandPluginToCardIndexMenuOperation(IEnumerable<PrilaDex.App.Interfaces.Commands.ICommandPlugin<SaleDocument>> commands)
        {
            List<CardIndexMenuOperation> operations = new List<CardIndexMenuOperation>();

            foreach (PrilaDex.App.Interfaces.Commands.ICommandPlugin<SaleDocument> command in commands)
            {
                if ((bool)command.GetType().GetProperty("IsVisibleInContextMenu").GetValue(command, null))
                {
                    CardIndexMenuOperation operation = new CardIndexMenuOperation();

                    operation.HeaderInfo = command.HeaderInfo;
                    operation.SecondLevel = 0;
                    operation.CardIndexMenuOperations = null;

                    foreach (InputBinding input in (IEnumerable<InputBinding>)command.GetType().GetProperty("InputBindings").GetValue(command, null))
                    {
                        if (input.GetType() == typeof(System.Windows.Input.KeyBinding))
                        {
                            if (command.HeaderInfo == "_Edytuj")
                            {
                                operation.InputGestureText = "Enter";
                            }
                            else
                            {
                                operation.InputGestureText = ((System.Windows.Input.KeyGesture)input.Gesture).GetDisplayStringForCulture(CultureInfo.CurrentUICulture);
                            }
                            operation.HotKey = (KeyGesture)input.Gesture;
                        }
                    }

                    operation.Command = (System.Windows.Input.ICommand)command.GetType().GetProperty("WrappedCommand").GetValue(command, null);

                    operations.Add(operation);
                }
            }

            return operations;
        }
        #region IDisposable Support

        /// <summary>
        /// Runs once. After the base disposal, a disposing call detaches the contractor handlers
        /// attached in the ContractorData setter, then the positions dirty handler and the bus
        /// subscription.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                base.Dispose(disposing);

                if (disposing)
                {
                    contractorData.ContractorChanged -= RecalculateOnContractorChanged;
                    contractorData.ContractorChanged -= UpdateContactsSource;
                    contractorData.ContractorChanged -= SaveLastViewedOnContractorChanged;
                    contractorData.ContractorDataChanged -= UpdateProperties;
                    contractorData.ReceiverChanged -= RecalculateOnReceiverChanged;
                    Unsubscribe();
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// Failures while detaching are swallowed so that disposal can finish.
        /// </summary>
        public void Unsubscribe()
        {
            try
            {
                positionsViewModel.IsDirtyChanged -= PositionsViewModel_OnIsDirtyChanged;
                BasUpdate?.UnSubscribe();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// The maximum comes from the positions, and the currency text is empty. The proposed
        /// discount is the positions' current amount discount. When that is zero and a contractor
        /// is chosen, ContractorDiscount is used instead. The method returns true in every case.
        /// </summary>
        public bool GetPositionsDiscountParam(out decimal maxDiscount, out string discountCurrency, out decimal discount)
        {
            maxDiscount = positionsViewModel.GetMaximumAmountDiscount();
            discountCurrency = "";
            discount = 0;
            if (positionsViewModel.GetCurrentPositionsAmountDiscount() == 0)
            {
                if (ContractorData.ContractorId != null)
                {
                    discount = Convert.ToDecimal(ContractorDiscount);
                }
            }
            else
            {
                discount = positionsViewModel.GetCurrentPositionsAmountDiscount();
            }
            
            return true;
        }

        public bool VerifyDiscountValue(decimal discount, bool isPercentageDiscount, out string messageError)
        {
            return positionsViewModel.VerifyDiscountValue(discount, isPercentageDiscount, out messageError);
        }

        public void SetPositionsDiscount(decimal discount, bool discountPercent)
        {
            positionsViewModel.SetPositionsDiscount(discount, discountPercent);
        }

        #region ISelectedItemsTracking<OfferArticle>

        /// <summary>
        /// Returns the boxed Id, or null for a new or copied offer, which OnBeforeEdit relies on.
        /// </summary>
        public object GetCurrentItemId()
        {
            return Id;
        }

        /// <summary>
        /// A deferred projection: each enumeration converts the positions selected at that moment.
        /// </summary>
        public IEnumerable<OfferArticle> GetSelectedItems()
        {
            return positionsViewModel.SelectedPositions.Select(x => x.GetThisAsOfferArticle());
        }
        #endregion

        /// <summary>
        /// These get-only properties have no initialiser, so they keep their defaults: 0, null and
        /// null.
        /// </summary>
        public short DocumentStatus { get; }
        public string DocumentStatusDescription { get; }
        public SolidColorBrush DocumentStatusDescriptionColor { get; }

        public bool GetEditVatRateRights()
        {
            return talsazoNavigator.CanEditVatRate();
        }

        public bool GetEditUnitsOfMeasurementsRights()
        {
            return talsazoNavigator.CanEditUnitsOfMeasurements();
        }

        /// <summary>
        /// Set-only explicit implementation that forwards progress text to the base ProgressStatus.
        /// </summary>
        string IProgressIndicator.ProgressStatus
        {
            set { base.ProgressStatus = value; }
        }

        /// <summary>
        /// Item type of PriceKindsSource. Inside this class the simple name PriceKind refers to
        /// this nested type, so the contractor handlers spell out the enum's full namespace.
        /// </summary>
        public class PriceKind
        {
            public bool IsGross { get; set; }

            public string Name { get; set; }
        }

        /// <summary>
        /// Item type of the PriceTypes collection; Symbol holds a single character.
        /// </summary>
        public class PriceTypeDTO
        {
            public int Id { get; set; }

            public char Symbol { get; set; }

            public string Name { get; set; }

            public bool IsGrossPrice { get; set; }
        }
    }
}
