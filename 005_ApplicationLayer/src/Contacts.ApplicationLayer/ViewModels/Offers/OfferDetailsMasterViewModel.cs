/*
 * Edits one sales offer: its header fields, its article positions and its file attachments.
 * SetOfferById loads an existing offer while IsDataLoaded is false, so property setters neither
 * mark the offer dirty nor recalculate, and it builds the positions on a background task. Once
 * IsLoaded and IsDataLoaded are both true, header changes recalculate the positions and the VAT
 * totals, and changes to watched properties set IsDirty and clear CanGenerateOrder. Save
 * validates, maps the view model to an Offer and stores it, with new tags and plugin data, in one
 * transaction, then reloads it. SubscribeEvents and UnsubscribeEvents must bracket the time the
 * document is shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading.Tasks;
using System.Transactions;
using System.Windows.Input;
using Contacts.ApplicationLayer.Managers;
using Contacts.ApplicationLayer.ViewModels.Offers.Models;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Commands;
using Contacts.Interfaces.Consts;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.Exceptions;
using Contacts.Interfaces.Managers;
using Contacts.Interfaces.Plugins.Offers;
using Contacts.Interfaces.Repositories;
using Prism.Commands;
using Prism.Events;
using PrilaDex.Common.Application;
using PrilaDex.Common.Controls.Helpers;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Wpf.ViewModel;
using PrilaDex.App.Interfaces.BasUpdate;
using PrilaDex.App.Interfaces.Commands;
using PrilaDex.Handel.Interfaces.DTO;
using PrilaDex.Users.Interfaces.Services;
using Unity;
using Microsoft.Win32;
using ObjectState = PrilaDex.Handel.BusinessLayer.Enums.ObjectState;

namespace Contacts.ApplicationLayer.ViewModels.Offers
{
    /// <summary>
    /// Holds the state shared by the header form, the positions grid and the attachments list.
    /// Partial view models registered through RegisterPluginViewModel add their own validation
    /// errors and save steps to this one.
    /// </summary>
    public class OfferDetailsMasterViewModel : ViewModelBase
    {
        private readonly IShowMessage _showMessageService;
        private readonly IOfferStatusService _offerStatusService;
        private readonly IPaymentTypeService _paymentTypeService;
        private readonly IPaymentRegisterService _paymentRegisterService;
        private readonly IOfferApplicationService _offerApplicationService;
        private readonly IContractorService _contractorService;
        private readonly IContactsApplicationService _contactsApplicationService;
        private readonly IOfferArticleService _offerDataService;
        private readonly IOfferArticleQuantityCompletedService _offerArticleQuantityCompletedService;
        private readonly ITownService _townService;
        private readonly IPriceTypeService _priceTypeService;
        /// <summary>
        /// Used to resolve the named commands "PrintPreviewCommand" and "CopyOfferCommand", so the
        /// container must hold registrations under those names.
        /// </summary>
        private readonly IUnityContainer _unityContainer;
        private readonly IOfferCurrencyDictionaryService _currencyDictionaryService;
        private readonly IApplicationConfigManager _configManager;
        private readonly IDepartmentService _depertmentService;
        private readonly IOfferRepository _offerRepository;
        private readonly IModulePermissionManager _modulePermissionManager;
        private readonly IVatCalculator _vatManager;
        private readonly IShowMessage _showMessage;
        private readonly IEventAggregator _eventAggregator;
        private readonly ICurrencyManager _currencyManager;
        private readonly ILoginService _loginService;
        private readonly IUsersService _usersService;
        private readonly IAppContextManager _appContextManager;
        private readonly ICountryService _countryService;
        private readonly IOrderService _orderService;
        /// <summary>
        /// Passed to the queryable contact, contractor and article sources so that they share one
        /// context. Dispose releases it together with the update helper.
        /// </summary>
        private readonly WorkingContext _workingContext = new WorkingContext();
        /// <summary>
        /// CopyOffer invokes this without a null check, so the owning view must assign it before
        /// the copy command can run.
        /// </summary>
        public Action CloseWindowAction;

        /// <summary>
        /// The offer date at creation or load time. CheckIfOfferNumberRegenerationNeeded compares
        /// its year with the current OfferDate to decide whether to ask about renumbering.
        /// </summary>
        private DateTime? _initialOfferDate;
        /// <summary>
        /// True from the moment an offer is loaded for copying until the first successful Save.
        /// While it is set, CanGenerateOrder stays false and print preview and copying are
        /// disabled.
        /// </summary>
        private bool isCopy = false;
        /// <summary>
        /// This field and the two that follow are snapshots written by SetOriginalValues.
        /// CheckIfOfferNumberRegenerationNeeded compares them with the current department, currency
        /// and contractor.
        /// </summary>
        private int _originalDepartmentId;
        private int? _originalCurrencyId;
        private int? _originalContractorId;
        private readonly IOfferArticleCalculatorService _offerCalculator;
        /// <summary>
        /// The description that SetActiveDescription captures before an edit.
        /// CheckIfDescriptionChange compares it with the attachment's current description.
        /// </summary>
        private string _selectedRowDescription = "";
        private List<object> _selectedTags;
        private bool _isViewFull;
        private bool _isDirty;
        private bool _canGenerateOrder;
        private bool _isSaving;
        private bool _canOpenFile;
        private bool _canDeleteFile;
        private bool _canDeleteArticle;
        private bool _isLoaded;
        private bool _isHeaderDataLoaded;
        private int? _id;
        private string _noticeText;
        /// <summary>
        /// Set when a positive contractor is chosen on a loaded offer. The next
        /// RecalculateArticlePositions then clears each position's DefaultVatRate instead of
        /// calling RecalculateRow, and its continuation resets the flag.
        /// </summary>
        private bool _contractorHasChanged;
        private int? _contractorId;
        private int? _contactId;
        /// <summary>
        /// Holds 0 for net and 1 for gross, matching the ids in NetGross. Several methods write
        /// this field directly so that the NetGrossSelected setter does not start a recalculation.
        /// </summary>
        private int _netGrossSelected;

        private int? _offerStatusId;
        private int? _offerPaymentTypeId;
        private int? _offerPaymentRegisterId;
        private DateTime? _offerDate;
        private DateTime? _expirationDate;
        private string _subject;
        private bool _isEnabledContractorLookUpEdit;
        private bool _isDeliveryDetailsCheckboxChecked;
        private bool _isCurrencyCheckboxChecked;
        private decimal? _currencyRate;
        private decimal _grossValue;
        private decimal _vatValue;
        private decimal _netValue;
        private int? _selectedCurrencyId;
        private string _deliveryName;
        private string _deliveryStreet;
        private string _deliveryStreetNumber;
        private string _deliveryPostalCode;
        private string _deliveryTown;
        private string _deliveryCountry;

        private string _offerNumber;
        /// <summary>
        /// The number that SetInitialOfferNumber produced. If OfferNumberFromTemplate still equals
        /// it when a new offer is saved, the number is regenerated without asking the user.
        /// </summary>
        private string _originalOfferNumberFromTemplate;
        private string _offerNumberFromTemplate;
        private PriceTypeDTO _priceType;
        private int _departmentId;
        private string _progressStatus;
        /// <summary>
        /// Cleared when the chosen contact belongs to a contractor. While it is false, the
        /// ContractorId setter ignores every assignment.
        /// </summary>
        private bool _canEditContractor = true;
        private bool? _dialogResult;
        private string _referenceField;
        private List<VatRateDTO> _vatRates;
        /// <summary>
        /// Ids of the orders linked to this offer. The Id setter loads them, and OnBasUpdateZO adds
        /// to or removes from the list so that updates about unrelated orders can be ignored.
        /// </summary>
        private List<int> _ordersForOffer = new List<int>();
        private bool _isOrderGenerated;
        private ObservableCollection<ArticlePositionModel> _articles;
        private Dictionary<string, object> extraData = new Dictionary<string, object>();
        /// <summary>
        /// Set when SetArticles fails and cleared when it succeeds. While it is set, Save refuses
        /// to store the offer, so that a partly loaded position list is not written back.
        /// </summary>
        private bool positionsLoadException;

        private ICommand _showCurrencyCommand;
        private ICommand _addNewFileCommand;
        private ICommand _printPreviewCommand;
        private ICommand _removeFileCommand;
        private ICommand _removeArticleCommand;
        private ICommand _saveFileCommand;
        private ICommand _openFileCommand;
        private ICommand _cellValueChangingCommand;
        private ICommand _saveCommand;
        private ICommand _contractorPreviewCommand;
        private ICommand _articlePreviewCommand;
        private ICommand _copyOfferCommand;

        /// <summary>
        /// The property names that ViewModelPropertyChanged treats as user edits. If one of these
        /// properties is renamed without changing its string here, changes to it stop marking the
        /// offer dirty.
        /// </summary>
        private string[] propertiesToWatchChanges = (new List<string>
        {
            "Id",
            "OfferNumber",
            "OfferNumberFromTemplate",
            "OfferDate",
            "ContractorId",
            "ContactId",
            "ExpirationDate",
            "Subject",
            "IsDeliveryDetailsCheckboxChecked",
            "OfferStatusId",
            "OfferPaymentRegisterId",
            "OfferPaymentTypeId",
            "NetGrossSelected",
            "Attachments",
            "SelectedCurrencyId",
            "CurrencyRate",
            "SelectedTags",
            "DepartmentId",
            "ReferenceField",
            "GrossValue",
            "NetValue",
            "VatValue",
            "DeliveryStreet",
            "DeliveryName",
            "DeliveryTown",
            "DeliveryStreetNumber",
            "DeliveryPostalCode",
            "DeliveryCountry"
        }).ToArray();

        /// <summary>
        /// The position property names that Position_PropertyChanged treats as edits. This list and
        /// the position model's property names must stay in step.
        /// </summary>
        private string[] positionPropertiesToWatchChanges = (new List<string>
        {
            "Id",
            "ArticleId",
            "ArticleName",
            "ArticleCode",
            "UnitOfMeasurement",
            "DefaultVatRate",
            "IsCustomDiscount",
            "DiscountAmount",
            "DiscountPercent",
            "StartPrice",
            "PriceListPrice",
            "Price",
            "NonCatalogArticleName",
            "Quantity",
            "ValueAfterDiscount",
            "ValueBeforDiscount",
            "PriceType",
            "ValueNet",
            "ValueGross",
            "ValueVat",
            "OrdinalNumber",
            "PlannedCompletionDate"
        }).ToArray();

        public IList<string> TownsSource { get; private set; }
        public IList<string> CountriesSource { get; private set; }
        /// <summary>
        /// Dispose sets this to null, which is why UnsubscribeEvents checks it before
        /// unsubscribing.
        /// </summary>
        public IBasUpdateHelper BasUpdate { get; private set; }

        /// <summary>
        /// Receives every service through injection. None of the sources or defaults is loaded
        /// before the service fields are assigned, because InitializeViewModelData uses most of
        /// them.
        /// </summary>
        public OfferDetailsMasterViewModel(IShowMessage showMessageService,
                                           IOfferStatusService offerStatusService,
                                           IPaymentTypeService paymentTypeService,
                                           IPaymentRegisterService paymentRegisterService,
                                           IOfferApplicationService offerApplicationService,
                                           IContractorService contractorService,
                                           IContactsApplicationService contactsApplicationService,
                                           IOfferArticleService offerArticleService,
                                           ILoginService loginService,
                                           IUsersService usersService,
                                           IOfferArticleQuantityCompletedService offerArticleQuantityCompletedService,
                                           IPriceTypeService priceTypeService,
                                           IUnityContainer unityContainer,
                                           IEnumerable<ICommandPlugin<OfferAttachment>> attachmentsOfferCommands,
                                           ITownService townService,
                                           IEnumerable<ICommandPlugin<GenerateOrderGeneric>> generateOrderCommand,
                                           IOfferCurrencyDictionaryService currencyDictionaryService,
                                           IApplicationConfigManager configManager,
                                           OfferDetailsHistoryViewModel historyViewModel,
                                           IDepartmentService depertmentService,
                                           IOfferRepository offerRepository,
                                           IVatCalculator vatManager,
                                           IShowMessage showMessage,
                                           IEventAggregator eventAggregator,
                                           IModulePermissionManager modulePermissionManager,
                                           ICurrencyManager currencyManager,
                                           IOfferArticleCalculatorService offerCalculator,
                                           IAppContextManager appContextManager,
                                           IBasUpdateSubscription basUpdateSubscription,
                                           ICountryService countryService,
                                           IOrderService orderService)
        {
            _showMessageService = showMessageService;
            _offerStatusService = offerStatusService;
            _paymentTypeService = paymentTypeService;
            _paymentRegisterService = paymentRegisterService;
            _offerApplicationService = offerApplicationService;
            _contractorService = contractorService;
            _contactsApplicationService = contactsApplicationService;
            _offerDataService = offerArticleService;
            _loginService = loginService;
            _usersService = usersService;
            _townService = townService;
            _priceTypeService = priceTypeService;
            _unityContainer = unityContainer;
            _currencyDictionaryService = currencyDictionaryService;
            _configManager = configManager;
            _depertmentService = depertmentService;
            _offerRepository = offerRepository;
            _modulePermissionManager = modulePermissionManager;
            _vatManager = vatManager;
            _showMessage = showMessage;
            _eventAggregator = eventAggregator;
            _currencyManager = currencyManager;
            _offerCalculator = offerCalculator;
            _offerArticleQuantityCompletedService = offerArticleQuantityCompletedService;
            // The VAT rate list is read once per view model and not refreshed afterwards.
            _vatRates = _offerDataService.GetVatRatesList();
            _appContextManager = appContextManager;
            _countryService = countryService;
            _orderService = orderService;
            BasUpdate = new BasUpdateHelper(basUpdateSubscription);

            // Commands come first, then default data, then handlers. Handlers are attached only
            // after the defaults are in place, and _isHeaderDataLoaded is set last. Dirty tracking
            // still waits for IsLoaded, which the constructor never sets.
            InitializeCommands(attachmentsOfferCommands, generateOrderCommand);
            InitializeViewModelData(historyViewModel);
            AddHandlers();
            _isHeaderDataLoaded = true;
        }

        /// <summary>
        /// Metoda służy do subskrybowania wybranych zdarzeń. Wywoływana do w momencie kiedy dokument jest wyświetlany na ekranie.
        /// Metoda musi być wywoływana zawsze w parze z metodą <see cref="UnsubscribeEvents"/>, ze względu na wyciek pamięci.
        /// </summary>
        /// <seealso cref="UnsubscribeEvents"/>
        public void SubscribeEvents()
        {
            _eventAggregator.GetEvent<PubSubEvent<OrderGneneretedForOfferEvent>>().Subscribe(SetIsOrderGenerate);
            // Updates under the key "ZZ" reach OnBasUpdateZZ, which filters them by user and
            // routes department and payment register changes. Updates under "ZO" reach
            // OnBasUpdateZO, which tracks the orders tied to this offer.
            BasUpdate.Subscribe(OnBasUpdateZZ, "ZZ");
            BasUpdate.Subscribe(OnBasUpdateZO, "ZO");
        }

        /// <summary>
        /// Metoda służy do anulowania subskrypcji wszelkich zdarzeń. Musi być zawsze używana w parze z metodą <see cref="SubscribeEvents"/>,
        /// wywoływana w momencie kiedy dokument nie jest wyświetlany na ekranie kluczowe dla odpowiedniej pracy programu!.
        /// </summary>
        /// <seealso cref="SubscribeEvents"/>
        public void UnsubscribeEvents()
        {
            _eventAggregator.GetEvent<PubSubEvent<OrderGneneretedForOfferEvent>>().Unsubscribe(SetIsOrderGenerate);
            if (BasUpdate != null)
            {
                BasUpdate.UnSubscribe();
            }
        }

        /// <summary>
        /// Keeps completed quantities current when orders are added to or erased from the database.
        /// Notifications for an unsaved offer are ignored.
        /// </summary>
        private void OnBasUpdateZO(BasUpdateInfoEx info)
        {
            // Any exception raised while the notification is handled is swallowed, so a failed
            // lookup leaves the positions as they were.
            try
            {
                if (Id.HasValue)
                {
                    switch (info.Operation)
                    {
                        case OperationType.Add:
                            // For an added order, the offer it belongs to is looked up first.
                            // Orders that belong to another offer end the handler before any
                            // position is touched.
                            int offerId = _orderService.GetOfferId(info.RecordId);
                            if (Id.Value != offerId)
                            {
                                return;
                            }
                            if (!_ordersForOffer.Exists(x => x == info.RecordId))
                            {
                                _ordersForOffer.Add(info.RecordId);
                            }
                            break;
                        case OperationType.Modify:
                            // Modifications to an order do not change which orders belong to the
                            // offer, so no refresh takes place.
                            return;
                        case OperationType.Erase:
                            // RemoveAll returns the number of removed ids. A count of 0 means the
                            // erased order was never linked to this offer, so nothing is
                            // refreshed.
                            if (_ordersForOffer.RemoveAll(x => x == info.RecordId) == 0)
                            {
                                return;
                            }
                            break;
                    }

                    // Queries the completed quantity of every saved position, that is every
                    // position with an Id, and records whether any value changed.
                    bool updat = false;
                    foreach (ArticlePositionModel p in Articles.Where(x => x.Id.HasValue))
                    {
                        decimal qtyc = _offerArticleQuantityCompletedService.GetQuantityCompleted(Id.Value, p.Id.Value,
                            p.UnitOfMeasurement, p.ArticleId);
                        if (p.QuantityCompleted != qtyc)
                        {
                            p.QuantityCompleted = qtyc;
                            updat = true;
                        }
                    }

                    if (updat)
                    {
                        // This handler only raises IsOrderGenerated from false to true. It never
                        // lowers the flag, even when an erased order leaves every quantity at
                        // zero.
                        if (!IsOrderGenerated)
                        {
                            IsOrderGenerated = CheckedIsOrderGenerate();
                        }
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the integer fields "typ", "id1" and "id2" from the update payload. Updates whose
        /// id2 differs from the current user's id are ignored. typ 99 routes to the department
        /// handler and typ 100 to the payment register handler. Any other value is ignored, and
        /// every exception is swallowed.
        /// </summary>
        private void OnBasUpdateZZ(BasUpdateInfoEx info)
        {
            try
            {
                if (!info.HasData())
                {
                    return;
                }
                int typ = info.ToInt("typ");
                int id1 = info.ToInt("id1");
                int id2 = info.ToInt("id2");
                if (id2 != _loginService.CurrentUser.Id)
                {
                    return;
                }
                switch (typ)
                {
                    case 99:
                        OnBasUpdateDepartment(info, id1);
                        break;
                    case 100:
                        OnBasUpdatePaymentRegister(info, id1);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// On Modify, the department with id1 is fetched and appended to DepartmentSource, and a
        /// default is chosen if no department is selected. On Erase, the department is removed from
        /// the list and, if it was the selected one, the selection moves to the default.
        /// </summary>
        private void OnBasUpdateDepartment(BasUpdateInfoEx info, int id1)
        {
            switch (info.Operation)
            {
                case OperationType.Modify:
                    DepartmentDTO addedDepartment = _depertmentService.GetDepartmentById(id1);
                    if (addedDepartment != null && addedDepartment.Id == id1)
                    {
                        DepartmentSource.Add(addedDepartment);
                    }
                    if (DepartmentId == 0)
                    {
                        DepartmentId = GetDefaultDepartmentId();
                    }
                    break;
                case OperationType.Erase:
                    DepartmentDTO departmentToRemove = DepartmentSource.FirstOrDefault(x => x.Id == id1);
                    if (departmentToRemove != null && departmentToRemove.Id == id1)//na wszelki wypadek
                    {
                        DepartmentSource.Remove(departmentToRemove);
                    }
                    if (DepartmentId == id1) // w przypadku skasowania działu, który aktualnie jest wybrany
                    {
                        DepartmentId = GetDefaultDepartmentId();
                    }
                    break;
            }
        }

        /// <summary>
        /// Prefers the department selected in the application context. Only when that is 0 does it
        /// fall back to the user's default department, or failing that the first in the list.
        /// Example: context 0 with departments 4 and 7, where 7 is the user's default, gives 7.
        /// Context 0 with an empty list gives 0.
        /// </summary>
        private int GetDefaultDepartmentId()
        {
            int depId = _appContextManager.GetSelectedDepartment();
            bool any = DepartmentSource.Any();
            if (depId == 0 && any)
            {
                DepartmentDTO dep = DepartmentSource.FirstOrDefault(x => x.IsDefualtForCurrentUser) ?? DepartmentSource.FirstOrDefault();
                depId = dep.Id;
            }
            return depId;
        }

        /// <summary>
        /// Handles payment register changes the same way as OnBasUpdateDepartment: Modify appends
        /// and fills an empty selection, and Erase removes the register and reselects if the
        /// removed one was selected.
        /// </summary>
        private void OnBasUpdatePaymentRegister(BasUpdateInfoEx info, int id1)
        {
            switch (info.Operation)
            {
                case OperationType.Modify:
                    PaymentRegisterDTO addedDepartment = _paymentRegisterService.GetPaymentRegisterById(id1);
                    if (addedDepartment != null && addedDepartment.Id == id1)
                    {
                        OfferPaymentRegisterSource.Add(addedDepartment);
                    }

                    if (0 == OfferPaymentRegisterId)
                    {
                        OfferPaymentRegisterId = GetDefaultPaymentRegisterId();
                    }
                    break;
                case OperationType.Erase:
                    PaymentRegisterDTO departmentToRemove = OfferPaymentRegisterSource.FirstOrDefault(x => x.Id == id1);
                    if (departmentToRemove != null && departmentToRemove.Id == id1)//na wszelki wypadek
                    {
                        OfferPaymentRegisterSource.Remove(departmentToRemove);
                    }

                    if (OfferPaymentRegisterId == id1)
                    {
                        OfferPaymentRegisterId = GetDefaultPaymentRegisterId();
                    }
                    break;
            }
        }

        /// <summary>
        /// The user's default register wins when it is positive, even if it is not in
        /// OfferPaymentRegisterSource. Otherwise the first register in the list is used, and 0 is
        /// returned when the list is empty. Example: a default of 0 with registers 3 and 5 gives 3.
        /// </summary>
        private int GetDefaultPaymentRegisterId()
        {
            bool any = OfferPaymentRegisterSource.Any();
            int pr_id = _paymentRegisterService.GetDefaultPaymentRegistryForCurrentUser();
            if (0 < pr_id)
            {
                return pr_id;
            }

            if (any)
            {
                return OfferPaymentRegisterSource.FirstOrDefault().Id;
            }

            return 0;
        }

        /// <summary>
        /// Attaches the handlers for attachment selection, the view model's own property changes
        /// and the initial Articles collection. The Articles setter moves the collection
        /// subscription whenever the collection is replaced.
        /// </summary>
        private void AddHandlers()
        {
            SelectedAttachments.CollectionChanged += SelectedAttachmentsOnCollectionChanged;
            PropertyChanged += ViewModelPropertyChanged;
            Articles.CollectionChanged += ArticlesOnCollectionChanged;
        }

        /// <summary>
        /// The event carries the ids of the positions that took part in a generated order. Only
        /// saved positions with those ids get a new completed quantity. IsOrderGenerated is then
        /// recomputed from all positions, so here it can also become false.
        /// </summary>
        private void SetIsOrderGenerate(OrderGneneretedForOfferEvent obj)
        {
            if (!Id.HasValue)
            {
                return;
            }

            List<int> ids = obj.Ids;
            foreach (ArticlePositionModel position in Articles.Where(x => x.Id.HasValue && ids.Contains(x.Id.Value)))
            {
                position.QuantityCompleted = _offerArticleQuantityCompletedService.GetQuantityCompleted(Id.Value, position.Id.Value,
                    position.UnitOfMeasurement, position.ArticleId);
            }

            IsOrderGenerated = CheckedIsOrderGenerate();
        }

        /// <summary>
        /// Returns true when at least one position has a completed quantity greater than zero. An
        /// empty position list gives false.
        /// </summary>
        private bool CheckedIsOrderGenerate()
        {
            return Articles.Any(x => x.QuantityCompleted > 0);
        }

        /// <summary>
        /// Toolbar and generate-order buttons come from injected command plugins. Each of the other
        /// commands wraps a method of this class, except print preview, which comes from the
        /// container.
        /// </summary>
        private void InitializeCommands(IEnumerable<ICommandPlugin<OfferAttachment>> attachmentsOfferCommands,
                                        IEnumerable<ICommandPlugin<GenerateOrderGeneric>> generateOrderCommand)
        {
            ToolbarCommands = new ObservableCollection<ICommand>(attachmentsOfferCommands);
            GenerateButtonCommand = new ObservableCollection<ICommand>(generateOrderCommand);
            _showCurrencyCommand = new DelegateCommand(ShowCurrency);
            _addNewFileCommand = new DelegateCommand(AddNewFile);
            _removeFileCommand = new DelegateCommand<OfferAttachment>(RemoveFile);
            _openFileCommand = new DelegateCommand(OpenFile);
            _saveFileCommand = new DelegateCommand(SaveFile);
            _cellValueChangingCommand = new DelegateCommand(CellValueChanging);
            _removeArticleCommand = new DelegateCommand(RemoveArticle);
            // The lambda discards the bool that Save returns, because DelegateCommand needs an
            // action with no result.
            _saveCommand = new DelegateCommand(() => Save());
            _contractorPreviewCommand = new DelegateCommand(CurrentContractorPreview);
            _articlePreviewCommand = new DelegateCommand<int?>(ArticlePreview);
            _copyOfferCommand = new DelegateCommand(CopyOffer);
            _printPreviewCommand = _unityContainer.Resolve<ICommand>("PrintPreviewCommand");
        }

        /// <summary>
        /// The order of assignments matters. Each source must exist before the setter or lookup
        /// that reads it, and the payment type default must come after the register, because the
        /// register setter resets the payment type.
        /// </summary>
        private void InitializeViewModelData(OfferDetailsHistoryViewModel historyViewModel)
        {
            Attachments = new ObservableCollection<OfferAttachment>();
            SelectedAttachments = new ObservableCollection<OfferAttachment>();
            IsDeliveryDetailsCheckboxChecked = true;
            IsEnabledContractorLookUpEdit = true;
            OfferDate = DateTime.Today;
            ExpirationDate = DateTime.Today;
            _initialOfferDate = OfferDate;
            // Projects the statuses into OfferStatusModel items. The status marked IsInitial
            // becomes the default status of a new offer.
            OfferStatusSource = _offerStatusService.GetOfferStatuses().Select(s => new OfferStatusModel
            {
                Id = s.Id,
                Name = s.Name,
                IsInitial = s.IsInitial,
                StatusOfferStatusValueId = s.StatusOfferStatusValueId
            }).ToList();
            // The ids 0 and 1 are the values stored in _netGrossSelected and compared with 1
            // wherever gross pricing is decided.
            NetGross = new List<KeyValueDTO>
            {
                new KeyValueDTO { Id = 0, Name = "Netto" },
                new KeyValueDTO { Id = 1, Name = "Brutto" }
            };

            OfferStatusModel initialStatus = OfferStatusSource.FirstOrDefault(x => x.IsInitial);
            // If no status is marked initial, a new offer starts with no status.
            OfferStatusId = initialStatus != null ? (int?)initialStatus.Id : null;

            // Created empty before OfferPaymentRegisterId is assigned, because the register setter
            // clears this collection and refills it.
            OfferPaymentTypeSource = new ObservableCollection<PaymentTypeDTO>();
            OfferPaymentRegisterSource = new ObservableCollection<PaymentRegisterDTO>(_paymentRegisterService.GetPaymentRegisters());
            int defaultRegisterId = _paymentRegisterService.GetDefaultPaymentRegistryForCurrentUser();
            if (defaultRegisterId > 0)
            {
                OfferPaymentRegisterId = defaultRegisterId;
            }

            // Assigned after the register because the register setter has already set the payment
            // type to the user's default or null. A positive default here overrides that result.
            int defaultPaymentTypeId = _paymentTypeService.GetDefaultPaymentFormForCurrentUser();
            if (defaultPaymentTypeId > 0)
            {
                OfferPaymentTypeId = defaultPaymentTypeId;
            }

            OfferArticlesSource = _offerDataService.GetArticleShortDtosQueryable(_workingContext);
            Articles = new ObservableCollection<ArticlePositionModel>(new List<ArticlePositionModel>());
            SelectedArticles = new ObservableCollection<ArticlePositionModel>();
            SelectedArticles.CollectionChanged += SelectedArticlesOnCollectionChanged;
            PriceTypes = new ObservableCollection<PriceTypeDTO>(_priceTypeService.GetAllPriceTypes());
            ContactsSource = _contactsApplicationService.GetAllContactDtosIQueryable(_workingContext, true, false, null);
            // A deferred query, so the ContractorId read inside Where is evaluated when the source
            // is enumerated. This keeps the currently chosen contractor visible even when it is
            // inactive.
            ContractorsSource = _contractorService.GetContractorsQueryable(_workingContext)
                .Where(c => c.Active || c.Id == ContractorId);
            // Needs PriceTypes, which is loaded just above. Price type 'A' is the default for a
            // new offer, and the same symbol is used when the contractor is cleared.
            _priceType = FindPriceType('A');
            CurrencyDictionary = _currencyDictionaryService.GetCurrencyDictionary().ToList();
            TownsSource = _townService.GetAllTowns();
            CountriesSource = _countryService.GetAllCountries();
            TagList = _offerApplicationService.GetAllTags();
            // Loaded for the current user before GetDefaultDepartmentId runs, because
            // SetInitialOfferNumber does nothing while DepartmentId is 0.
            DepartmentSource = new ObservableCollection<DepartmentDTO>(_depertmentService.GetDepartments(_loginService.CurrentUser.Id));
            DepartmentId = GetDefaultDepartmentId();
            HistoryViewModel = historyViewModel;
            SetInitialOfferNumber(false);
            IsOrderGenerated = false;
        }

        /// <summary>
        /// Asks the offer service for a number built from the date, department, currency and
        /// contractor. Existing offers keep their number unless forCopy is true. The currency
        /// symbol is included only once IsLoaded is true, so during construction the number is
        /// built with an empty currency.
        /// </summary>
        private void SetInitialOfferNumber(bool forCopy = false)
        {
            if (!forCopy && Id.HasValue)
            {
                return;
            }

            if (DepartmentId == 0)
            {
                return;
            }

            string currency = string.Empty;
            if (SelectedCurrencyId.HasValue)
            {
                string selectedCurrency = CurrencyDictionary.FirstOrDefault(x => x.Key == SelectedCurrencyId).Value;
                if (selectedCurrency != null && IsLoaded)
                {
                    currency = selectedCurrency;
                }
            }

            Offer offer = new Offer
            {
                OfferDate = OfferDate,
                DeprtmentId = DepartmentId,
                Currency = currency,
                ContractorId = ContractorId
            };
            OfferNumberFromTemplate = _offerApplicationService.GetOfferNumber(offer, null);
            // Remembered so that Save can tell whether the user edited the proposed number.
            _originalOfferNumberFromTemplate = OfferNumberFromTemplate;
        }

        public Action OnChecked { get; set; }

        public Action OnUnChecked { get; set; }

        public OfferDetailsHistoryViewModel HistoryViewModel { get; set; }

        /// <summary>
        /// Passed unchanged into the Offer by MapViewModelToOffer and replaced by the stored
        /// dictionary in SetOfferById.
        /// </summary>
        public Dictionary<string, object> ExtraData
        {
            get { return extraData; }
            set { extraData = value; }
        }

        public ObservableCollection<ICommand> GenerateButtonCommand { get; set; }

        public ContractorDTO ContractorDto { get; set; }

        public ObservableCollection<ICommand> ToolbarCommands { get; set; }

        public IQueryable<ContactDTO> ContactsSource { get; private set; }

        public IQueryable<ContractorDTO> ContractorsSource { get; private set; }

        public ObservableCollection<PaymentTypeDTO> OfferPaymentTypeSource { get; private set; }

        public ObservableCollection<PaymentRegisterDTO> OfferPaymentRegisterSource { get; set; }

        /// <summary>
        /// Replacing the collection moves the CollectionChanged subscription from the old
        /// collection to the new one. On a loaded offer it also marks the offer dirty and blocks
        /// order generation.
        /// </summary>
        public ObservableCollection<ArticlePositionModel> Articles
        {
            get
            {
                return _articles;
            }
            set
            {
                if (value != _articles)
                {
                    if (IsLoaded && IsDataLoaded)
                    {
                        CanGenerateOrder = false;
                        IsDirty = true;
                    }
                    if (_articles != null)
                    {
                        _articles.CollectionChanged -= ArticlesOnCollectionChanged;
                    }
                    _articles = value;
                    _articles.CollectionChanged += ArticlesOnCollectionChanged;
                    OnPropertyChanged(nameof(Articles));
                }
            }
        }

        public IQueryable<ArticleShortDTO> OfferArticlesSource { get; set; }

        public ObservableCollection<ArticlePositionModel> SelectedArticles { get; set; }

        public ObservableCollection<PriceTypeDTO> PriceTypes { get; set; }

        /// <summary>
        /// Returns null when no price type has the symbol. Callers that read Symbol or Id
        /// afterwards depend on the symbol being present in PriceTypes.
        /// </summary>
        public PriceTypeDTO FindPriceType(char priceType)
        {
            return PriceTypes.FirstOrDefault(t => t.Symbol == priceType);
        }

        public PriceTypeDTO FindPriceTypeById(int priceType)
        {
            return PriceTypes.FirstOrDefault(t => t.Id == priceType);
        }

        public ObservableCollection<OfferAttachment> SelectedAttachments { get; set; }

        public ObservableCollection<OfferAttachment> Attachments { get; set; }

        public IList<OfferStatusModel> OfferStatusSource { get; private set; }

        public IList<KeyValueDTO> NetGross { get; private set; }

        public List<KeyValuePair<int, string>> CurrencyDictionary { get; set; }

        public List<string> TagList { get; private set; }

        public ObservableCollection<DepartmentDTO> DepartmentSource { get; private set; }

        public ICommand ShowCurrencyCommand
        {
            get { return _showCurrencyCommand; }
        }

        public ICommand AddNewFileCommand
        {
            get { return _addNewFileCommand; }
        }

        public ICommand PrintPreviewCommand
        {
            get { return _printPreviewCommand; }
        }

        public ICommand RemoveFileCommand
        {
            get { return _removeFileCommand; }
        }

        public ICommand RemoveArticleCommand
        {
            get { return _removeArticleCommand; }
        }

        public ICommand SaveFileCommand
        {
            get { return _saveFileCommand; }
        }

        public ICommand OpenFileCommand
        {
            get { return _openFileCommand; }
        }

        public ICommand CellValueChangingCommand
        {
            get { return _cellValueChangingCommand; }
        }

        public ICommand SaveCommand
        {
            get { return _saveCommand; }
        }

        public ICommand ContractorPreviewCommand
        {
            get { return _contractorPreviewCommand; }
        }

        public ICommand ArticlePreviewCommand
        {
            get { return _articlePreviewCommand; }
        }

        public ICommand CopyOfferCommand
        {
            get { return _copyOfferCommand; }
        }

        /// <summary>
        /// Runs the close action first and abandons the copy if IsSaveCanceled is set afterwards.
        /// Otherwise it executes the container's "CopyOfferCommand" with the current Id.
        /// </summary>
        private void CopyOffer()
        {
            CloseWindowAction();
            if (IsSaveCanceled)
            {
                return;
            }

            _unityContainer.Resolve<ICommand>("CopyOfferCommand").Execute(Id);
        }

        private void ArticlePreview(int? articleId)
        {
            if (articleId.HasValue)
            {
                _offerDataService.ShowArticlePreview(articleId);
            }
        }

        /// <summary>
        /// Assigning a different list stores the result of TagsManager.ClearTags rather than the
        /// list itself, and then raises the change notification.
        /// </summary>
        public List<object> SelectedTags
        {
            get { return _selectedTags; }
            set
            {
                if (value == null)
                {
                    _selectedTags = new List<object>();
                }

                if (_selectedTags != value)
                {
                    _selectedTags = TagsManager.ClearTags(value);
                    OnPropertyChanged(nameof(SelectedTags));
                }
            }
        }

        /// <summary>
        /// Read by CopyOffer right after CloseWindowAction has run.
        /// </summary>
        public bool IsSaveCanceled { get; set; }

        /// <summary>
        /// OnChecked and OnUnChecked are invoked without null checks, so both must be assigned
        /// before this property is set.
        /// </summary>
        public bool IsViewFull
        {
            get { return _isViewFull; }
            set
            {
                _isViewFull = value;
                OnPropertyChanged(nameof(IsViewFull));
                if (value)
                {
                    OnChecked();
                }
                else
                {
                    OnUnChecked();
                }
            }
        }

        /// <summary>
        /// Also raises IsForPrintPreview, because that property depends on IsDirty.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
                OnPropertyChanged(nameof(IsDirty));
                OnPropertyChanged(nameof(IsForPrintPreview));
            }
        }

        public bool CanGenerateOrder
        {
            get
            {
                return _canGenerateOrder;
            }
            set
            {
                _canGenerateOrder = value;
                OnPropertyChanged(nameof(CanGenerateOrder));
            }
        }

        /// <summary>
        /// Save sets this to true. The setter raises no change notification.
        /// </summary>
        public bool IsSaving
        {
            get { return _isSaving; }
            set { _isSaving = value; }
        }

        private void SelectedArticlesOnCollectionChanged(object sender,
                                                         NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            CanDeleteArticle = SelectedArticles.Any();
        }

        /// <summary>
        /// Edits count only after the view has loaded and no header or position load is in
        /// progress. Changes made by SetOfferById therefore never mark the offer dirty.
        /// </summary>
        private void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsLoaded && IsDataLoaded && propertiesToWatchChanges.Contains(e.PropertyName))
            {
                IsDirty = true;
                CanGenerateOrder = false;
            }
        }

        /// <summary>
        /// Attached to each position by InitializePosition. It follows the same loading rule as
        /// ViewModelPropertyChanged, but checks the position property list.
        /// </summary>
        private void Position_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsLoaded && IsDataLoaded)
            {
                if (positionPropertiesToWatchChanges.Contains(e.PropertyName))
                {
                    IsDirty = true;
                    CanGenerateOrder = false;
                }
            }
        }

        /// <summary>
        /// Opening needs exactly one selected attachment, while deleting works on one or more.
        /// </summary>
        private void SelectedAttachmentsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CanOpenFile = SelectedAttachments.Count == 1;
            CanDeleteFile = SelectedAttachments.Any();
        }

        /// <summary>
        /// Runs EndInitialization again on every position with the shared calculator and article
        /// service. Order generation is then enabled only for a saved offer that is not a copy.
        /// </summary>
        private void EndInitializeOfferPosition()
        {
            foreach (ArticlePositionModel p in Articles)
            {
                p.EndInitialization(_offerCalculator, _offerDataService);
            }

            if (IsNewOffer || isCopy)
            {
                CanGenerateOrder = false;
            }
            else
            {
                CanGenerateOrder = true;
            }
        }

        /// <summary>
        /// Expects registerId to exist in OfferPaymentRegisterSource. The OfferPaymentRegisterId
        /// setter checks this with Any before calling it.
        /// </summary>
        private int GetRegisterTypeByRegisterId(int? registerId)
        {
            return OfferPaymentRegisterSource.FirstOrDefault(x => x.Id == registerId).RegistryType;
        }

        public bool CanDeleteArticle
        {
            get
            {
                return _canDeleteArticle;
            }
            set
            {
                _canDeleteArticle = value;
                OnPropertyChanged(nameof(CanDeleteArticle));
            }
        }

        public bool CanOpenFile
        {
            get
            {
                return _canOpenFile;
            }
            set
            {
                _canOpenFile = value;
                OnPropertyChanged(nameof(CanOpenFile));
            }
        }

        public bool CanDeleteFile
        {
            get
            {
                return _canDeleteFile;
            }
            set
            {
                _canDeleteFile = value;
                OnPropertyChanged(nameof(CanDeleteFile));
            }
        }

        /// <summary>
        /// Evaluated on each read from the current contractor. The ContractorId setter raises its
        /// change so that bindings query it again.
        /// </summary>
        public bool CanEditPriceType
        {
            get { return _offerDataService.CanNegotiateDocumentPriceType(_contractorId); }
        }

        /// <summary>
        /// Set by the view once it is shown. Together with IsDataLoaded it enables dirty tracking
        /// and recalculation. Setting it also resets CanGenerateOrder: false for new or copied
        /// offers, true otherwise.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return _isLoaded;
            }
            set
            {
                _isLoaded = value;
                if (IsNewOffer || isCopy)
                {
                    CanGenerateOrder = false;
                }
                else
                {
                    CanGenerateOrder = true;
                }
                OnPropertyChanged(nameof(IsLoaded));
            }
        }

        public bool IsHeaderDataLoaded
        {
            get { return _isHeaderDataLoaded; }
            set
            {
                if (_isHeaderDataLoaded != value)
                {
                    _isHeaderDataLoaded = value;
                    OnPropertyChanged(nameof(IsHeaderDataLoaded));
                    OnPropertyChanged(nameof(IsDataLoaded));
                    OnPropertyChanged(nameof(InProgress));
                }
            }
        }

        /// <summary>
        /// False while header fields are being assigned in SetOfferById or while positions are
        /// still being built. InProgress is its negation combined with IsRecalculatingPositions.
        /// </summary>
        public bool IsDataLoaded
        {
            get { return _isHeaderDataLoaded && !_isLoadingPositions; }
        }

        /// <summary>
        /// A non-null id loads the ids of the orders linked to the offer, and null empties that
        /// list. SetOfferById assigns 0 here for a copy, so the lookup then runs for id 0.
        /// </summary>
        public int? Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;

                if (_id.HasValue)
                {
                    _ordersForOffer = _orderService.MapOrdersForOffer(_id.Value);
                }
                else
                {
                    _ordersForOffer.Clear();
                }

                OnPropertyChanged(nameof(Id));
            }
        }

        /// <summary>
        /// Print preview is allowed only for a saved, unmodified offer that is not a pending copy.
        /// </summary>
        public bool IsForPrintPreview
        {
            get { return !isCopy && !IsNewOffer && !IsDirty; }
        }

        public bool CanCopyOffer
        {
            get { return !isCopy && !IsNewOffer; }
        }

        public string NoticeText
        {
            get
            {
                return _noticeText;
            }
            set
            {
                _noticeText = value;
                OnPropertyChanged(nameof(NoticeText));
            }
        }

        public bool IsNewOffer
        {
            get { return Id.HasValue == false; }
        }

        public bool IsNotNewOffer
        {
            get { return Id.HasValue; }
        }

        /// <summary>
        /// Choosing a positive contractor copies its address when delivery follows the contractor,
        /// loads its DTO, applies its defaults and narrows ContactsSource to its contacts. A null
        /// or non-positive id restores the default price type and net pricing and shows all
        /// contacts.
        /// </summary>
        public int? ContractorId
        {
            get
            {
                return _contractorId;
            }
            set
            {
                // While a contact tied to a contractor is selected, the contractor cannot change,
                // and repeated equal values do nothing.
                if (!_canEditContractor || _contractorId == value)
                {
                    return;
                }

                _contractorId = value;
                CanGenerateOrder = false;
                if (_contractorId > 0)
                {
                    if (IsDeliveryDetailsCheckboxChecked)
                    {
                        SetDeliveryDataFromContractor();
                    }

                    ContractorDto = _contractorService.GetContractor(_contractorId.Value);

                    // If the selected contact belongs to a different contractor, the contact is
                    // reset through the backing field to 0. ContactId is raised below so that the
                    // view sees the reset.
                    ContactDTO currentContact = ContactsSource.FirstOrDefault(x => x.Id == ContactId);
                    if (currentContact != null)
                    {
                        if (currentContact.ContractorId.HasValue && currentContact.ContractorId != value)
                        {
                            _contactId = 0;
                        }
                    }

                    ContactsSource = _contactsApplicationService.GetAllContactDtosIQueryable(_workingContext,
                                                                                             true).Where(c => c.ContractorId == value);

                    SetOfferForContractor(ContractorDto);
                }
                else
                {
                    SetOfferForEmptyContractor();
                    ContactsSource = _contactsApplicationService.GetAllContactDtosIQueryable(_workingContext,
                                                                                             true);
                }

                // Only a loaded offer recalculates. A positive contractor also sets
                // _contractorHasChanged, so that the recalculation clears VAT rates instead of
                // recalculating rows.
                if (IsLoaded && IsDataLoaded)
                {
                    if (_contractorId > 0)
                    {
                        _contractorHasChanged = true;
                    }

                    RecalculateArticlePositions();
                }

                OnPropertyChanged(nameof(ContactsSource));
                OnPropertyChanged(nameof(ContractorId));
                OnPropertyChanged(nameof(ContactId));
                OnPropertyChanged(nameof(CanEditPriceType));
            }
        }

        /// <summary>
        /// Applies the contractor's price type, net or gross choice, payment register and payment
        /// form where each is present. Backing fields avoid extra recalculations. The register is
        /// set before the payment form because the register setter resets the payment type.
        /// int.Parse throws FormatException for a non-numeric id, and the exception propagates out
        /// of the ContractorId setter.
        /// </summary>
        private void SetOfferForContractor(ContractorDTO contractor)
        {
            if (contractor.DefaultPriceType.HasValue)
            {
                _priceType = FindPriceTypeById(contractor.DefaultPriceType.Value);
            }

            if (contractor.IsGrossPrice.HasValue)
            {
                _netGrossSelected = contractor.IsGrossPrice.Value ? 1 : 0;
            }
            if (!String.IsNullOrEmpty(contractor.RegistryId))
            {
                int payRegId = int.Parse(contractor.RegistryId);
                if (payRegId > 0)
                {
                    OfferPaymentRegisterId = payRegId;
                }
            }

            if (!String.IsNullOrEmpty(contractor.PaymentFormId))
            {
                int payFormId = int.Parse(contractor.PaymentFormId);
                OfferPaymentTypeId = payFormId;
            }

            OnPropertyChanged(nameof(PriceType));
            OnPropertyChanged(nameof(NetGrossSelected));
        }

        /// <summary>
        /// Restores the defaults for an offer without a contractor: price type 'A' and net pricing.
        /// </summary>
        private void SetOfferForEmptyContractor()
        {
            _priceType = FindPriceType('A');
            _netGrossSelected = 0; //0 = netto; 1 = gross;
            OnPropertyChanged(nameof(PriceType));
            OnPropertyChanged(nameof(NetGrossSelected));
        }

        /// <summary>
        /// A contact that belongs to a contractor forces _contractorId to that contractor through
        /// the backing field, which skips the address, price and contact updates in the
        /// ContractorId setter, and locks the contractor lookup. A contact without a contractor
        /// unlocks it. Order generation is blocked only when the offer is already dirty.
        /// </summary>
        public int? ContactId
        {
            get
            {
                return _contactId;
            }
            set
            {
                if (_contactId == value)
                {
                    return;
                }

                if (IsDirty)
                {
                    CanGenerateOrder = false;
                }

                _contactId = value;
                var currentContact = ContactsSource.FirstOrDefault(c => c.Id == value);
                if (currentContact != null && currentContact.ContractorId != null)
                {
                    _contractorId = currentContact.ContractorId;
                    _canEditContractor = false;
                    IsEnabledContractorLookUpEdit = false;
                    OnPropertyChanged(nameof(ContractorId));
                }
                else
                {
                    _canEditContractor = true;
                    IsEnabledContractorLookUpEdit = true;
                }

                OnPropertyChanged(nameof(ContactId));
            }
        }


        /// <summary>
        /// On a loaded offer, every assignment recalculates the positions, even when the value is
        /// unchanged. Only a real change clears CanGenerateOrder.
        /// </summary>
        public int NetGrossSelected
        {
            get
            {
                return _netGrossSelected;
            }
            set
            {
                if (value != _netGrossSelected)
                {
                    CanGenerateOrder = false;
                }

                _netGrossSelected = value;

                if (IsLoaded && IsDataLoaded)
                {
                    RecalculateArticlePositions();
                }

                OnPropertyChanged(nameof(NetGrossSelected));
            }
        }

        public int? OfferStatusId
        {
            get
            {
                return _offerStatusId;
            }
            set
            {
                if (_offerStatusId != value)
                {
                    CanGenerateOrder = false;
                    _offerStatusId = value;
                    OnPropertyChanged(nameof(OfferStatusId));
                }
            }
        }

        public int? OfferPaymentTypeId
        {
            get
            {
                return _offerPaymentTypeId;
            }
            set
            {
                if (_offerPaymentTypeId != value)
                {
                    CanGenerateOrder = false;
                    _offerPaymentTypeId = value;
                    OnPropertyChanged(nameof(OfferPaymentTypeId));
                }
            }
        }

        /// <summary>
        /// Changing the register rebuilds OfferPaymentTypeSource from the types allowed for that
        /// register's type. The payment type becomes the user's default when that default is in the
        /// new list, and null otherwise. A register id missing from OfferPaymentRegisterSource
        /// leaves the list empty.
        /// </summary>
        public int? OfferPaymentRegisterId
        {
            get
            {
                return _offerPaymentRegisterId;
            }
            set
            {
                if (_offerPaymentRegisterId != value)
                {
                    CanGenerateOrder = false;
                    _offerPaymentRegisterId = value;
                    OfferPaymentTypeSource.Clear();
                    if (value != null && OfferPaymentRegisterSource.Any(x => x.Id == value))
                    {
                        OfferPaymentTypeSource.AddRange(
                            _paymentTypeService.GetTypesByRegisterType(
                                GetRegisterTypeByRegisterId(value)));
                    }

                    int defaultPayment = _paymentTypeService.GetDefaultPaymentFormForCurrentUser();
                    if (OfferPaymentTypeSource.Count > 0 &&
                        OfferPaymentTypeSource.Any(x => x.Id == defaultPayment))
                    {
                        OfferPaymentTypeId = defaultPayment;
                    }
                    else
                    {
                        OfferPaymentTypeId = null;
                    }

                    OnPropertyChanged(nameof(OfferPaymentRegisterId));
                    OnPropertyChanged(nameof(OfferPaymentTypeId));
                }
            }
        }

        /// <summary>
        /// Positions carry the offer date, so a changed date on a loaded offer recalculates all of
        /// them.
        /// </summary>
        public DateTime? OfferDate
        {
            get
            {
                return _offerDate;
            }
            set
            {
                if (value != _offerDate)
                {
                    CanGenerateOrder = false;
                    _offerDate = value;
                    OnPropertyChanged(nameof(OfferDate));
                    if (IsLoaded && IsDataLoaded)
                    {
                        RecalculateArticlePositions();
                    }
                }
            }
        }

        public DateTime? ExpirationDate
        {
            get
            {
                return _expirationDate;
            }
            set
            {
                if (value != _expirationDate)
                {
                    CanGenerateOrder = false;
                    _expirationDate = value;
                    OnPropertyChanged(nameof(ExpirationDate));
                }
            }
        }

        public string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                if (value != _subject)
                {
                    CanGenerateOrder = false;
                }

                _subject = value;
                OnPropertyChanged(nameof(Subject));
            }
        }

        public bool IsEnabledContractorLookUpEdit
        {
            get { return _isEnabledContractorLookUpEdit; }
            set
            {
                _isEnabledContractorLookUpEdit = value;
                OnPropertyChanged(nameof(IsEnabledContractorLookUpEdit));
            }
        }

        public bool IsDeliveryDetailsVisible
        {
            get { return !IsDeliveryDetailsCheckboxChecked; }
        }

        /// <summary>
        /// Any real toggle copies the contractor's address into the delivery fields. Unchecking
        /// therefore starts the editable address from the contractor's data.
        /// </summary>
        public bool IsDeliveryDetailsCheckboxChecked
        {
            get
            {
                return _isDeliveryDetailsCheckboxChecked;
            }
            set
            {
                if (_isDeliveryDetailsCheckboxChecked != value)
                {
                    _isDeliveryDetailsCheckboxChecked = value;
                    SetDeliveryDataFromContractor();

                    OnPropertyChanged(nameof(IsDeliveryDetailsCheckboxChecked));
                    OnPropertyChanged(nameof(IsDeliveryDetailsVisible));
                }
            }
        }

        /// <summary>
        /// Unchecking clears the selected currency, the rate and the currency list. On a loaded
        /// offer the rate change goes through the CurrencyRate setter and starts a recalculation.
        /// Checking reloads the list from the dictionary service.
        /// </summary>
        public bool IsCurrencyCheckboxChecked
        {
            get
            {
                return _isCurrencyCheckboxChecked;
            }
            set
            {
                if (!value)
                {
                    SelectedCurrencyId = null;
                    CurrencyRate = null;
                    CurrencyDictionary.Clear();
                }
                else
                {
                    CurrencyDictionary = _currencyDictionaryService.GetCurrencyDictionary().ToList();
                }
                _isCurrencyCheckboxChecked = value;
                OnPropertyChanged(nameof(IsCurrencyCheckboxChecked));
                OnPropertyChanged(nameof(IsCurrencyVisible));
            }
        }

        public bool IsCurrencyVisible
        {
            get { return IsCurrencyCheckboxChecked; }
        }

        /// <summary>
        /// A non-positive rate is replaced by 1, while null stays null. Example: -2 is stored as 1.
        /// A real change on a loaded offer recalculates the positions.
        /// </summary>
        public decimal? CurrencyRate
        {
            get
            {
                return _currencyRate;
            }
            set
            {
                int defaultRate = 1;
                if (_currencyRate != value)
                {
                    _currencyRate = value;
                    if (_currencyRate != null && _currencyRate <= 0)
                    {
                        _currencyRate = defaultRate;
                    }

                    if (IsLoaded && IsDataLoaded)
                    {
                        RecalculateArticlePositions();
                    }
                    OnPropertyChanged(nameof(CurrencyRate));
                }
            }
        }

        public decimal GrossValue
        {
            get { return _grossValue; }
            set
            {
                if (_grossValue == value)
                    return;
                _grossValue = value;
                OnPropertyChanged(nameof(GrossValue));
            }
        }

        public decimal VatValue
        {
            get { return _vatValue; }
            set
            {
                if (_vatValue == value)
                    return;
                _vatValue = value;
                OnPropertyChanged(nameof(VatValue));
            }
        }

        public decimal NetValue
        {
            get { return _netValue; }
            set
            {
                if (_netValue == value)
                    return;
                _netValue = value;
                OnPropertyChanged(nameof(NetValue));
            }
        }

        /// <summary>
        /// On a loaded offer, picking a currency fetches its current rate and routes it through
        /// CurrencyRate, which recalculates. A rate of 0 drops the selection back to null, and the
        /// notification below then reports the null value. During loading only the id is stored.
        /// </summary>
        public int? SelectedCurrencyId
        {
            get
            {
                return _selectedCurrencyId;
            }
            set
            {
                if (_selectedCurrencyId != value)
                {
                    _selectedCurrencyId = value;
                    if (IsLoaded && IsDataLoaded)
                    {
                        if (_selectedCurrencyId.HasValue)
                        {
                            decimal? currencyRate =
                                (decimal)_currencyManager.GetCurrencyRateWithoutFactorForDate(CurrencyDictionary
                                    .FirstOrDefault(x => x.Key == _selectedCurrencyId.Value).Value, true,
                                    DateTime.Now);
                            
                            if (currencyRate == 0)
                            {
                                _selectedCurrencyId = null;
                            }
                            else
                            {
                                CurrencyRate = currencyRate;
                            }
                        }
                    }
                    OnPropertyChanged(nameof(SelectedCurrencyId));
                }
            }
        }

        public string DeliveryName
        {
            get
            {
                return _deliveryName;
            }
            set
            {
                if (value != _deliveryName)
                {
                    CanGenerateOrder = false;
                }
                _deliveryName = value;
                OnPropertyChanged("DeliveryName");
            }
        }

        public string DeliveryStreet
        {
            get
            {
                return _deliveryStreet;
            }
            set
            {
                if (value != _deliveryStreet)
                {
                    CanGenerateOrder = false;
                }
                _deliveryStreet = value;
                OnPropertyChanged("DeliveryStreet");
            }
        }

        public string DeliveryStreetNumber
        {
            get
            {
                return _deliveryStreetNumber;
            }
            set
            {
                if (value != _deliveryStreetNumber)
                {
                    CanGenerateOrder = false;
                }
                _deliveryStreetNumber = value;
                OnPropertyChanged("DeliveryStreetNumber");
            }
        }

        public string DeliveryPostalCode
        {
            get
            {
                return _deliveryPostalCode;
            }
            set
            {
                if (value != _deliveryPostalCode)
                {
                    CanGenerateOrder = false;
                }
                _deliveryPostalCode = value;
                OnPropertyChanged("DeliveryPostalCode");
            }
        }

        public string DeliveryTown
        {
            get
            {
                return _deliveryTown;
            }
            set
            {
                if (value != _deliveryTown)
                {
                    CanGenerateOrder = false;
                }
                _deliveryTown = value;
                OnPropertyChanged(nameof(DeliveryTown));
            }
        }

        public string DeliveryCountry
        {
            get
            {
                return _deliveryCountry;
            }
            set
            {
                if (value != _deliveryCountry)
                {
                    CanGenerateOrder = false;
                }
                _deliveryCountry = value;
                OnPropertyChanged(nameof(DeliveryCountry));
            }
        }

        public string OfferNumber
        {
            get
            {
                return _offerNumber;
            }
            set
            {
                if (value != _offerNumber)
                {
                    CanGenerateOrder = false;
                }
                _offerNumber = value;
                OnPropertyChanged(nameof(OfferNumber));
            }
        }

        public string OfferNumberFromTemplate
        {
            get
            {
                return _offerNumberFromTemplate;
            }
            set
            {
                if (value != _offerNumberFromTemplate)
                {
                    CanGenerateOrder = false;
                }
                _offerNumberFromTemplate = value;
                OnPropertyChanged(nameof(OfferNumberFromTemplate));
            }
        }

        /// <summary>
        /// The price type decides net or gross pricing: _netGrossSelected becomes 1 for a gross
        /// price type, and 0 for a net one or for null. It is written directly so that the
        /// NetGrossSelected setter does not recalculate a second time.
        /// </summary>
        public PriceTypeDTO PriceType
        {
            get
            {
                return _priceType;
            }
            set
            {
                if (value != _priceType)
                {
                    CanGenerateOrder = false;
                }

                _priceType = value;
                if (_priceType != null)
                {
                    _netGrossSelected = _priceType.IsGrossPrice ? 1 : 0;
                }
                else
                {
                    _netGrossSelected = 0;
                }

                if (IsLoaded & IsDataLoaded)
                {
                    RecalculateArticlePositions();
                }

                OnPropertyChanged(nameof(PriceType));
                OnPropertyChanged(nameof(NetGrossSelected));
            }
        }

        /// <summary>
        /// No equality check, so on a loaded offer every assignment recalculates the positions.
        /// </summary>
        public int DepartmentId
        {
            get
            {
                return _departmentId;
            }
            set
            {
                _departmentId = value;

                if (IsLoaded && IsDataLoaded)
                {
                    RecalculateArticlePositions();
                }

                OnPropertyChanged(nameof(DepartmentId));
            }
        }

        /// <summary>
        /// The presence of OfferNumber chooses the text, but the number shown is
        /// OfferNumberFromTemplate. Save raises this change after the reload.
        /// </summary>
        public string HeaderInfo
        {
            get
            {
                if (OfferNumber != null)
                {
                    return String.Format("Oferta: {0}", OfferNumberFromTemplate);
                }

                return "Oferta: Nowa";
            }
        }

        public bool? DialogResult
        {
            get { return _dialogResult; }
            set
            {
                if (_dialogResult != value)
                {
                    _dialogResult = value;
                    OnPropertyChanged(nameof(DialogResult));
                }
            }
        }

        public string ReferenceField
        {
            get { return _referenceField; }
            set
            {
                _referenceField = value;
                OnPropertyChanged(nameof(ReferenceField));
            }
        }

        public List<VatRateDTO> VatRates
        {
            get { return _vatRates; }
            set
            {
                _vatRates = value;
                OnPropertyChanged(nameof(VatRates));
            }
        }

        public bool IsOrderGenerated
        {
            get { return _isOrderGenerated; }
            set
            {
                _isOrderGenerated = value;
                OnPropertyChanged(nameof(IsOrderGenerated));
            }
        }

        /// <summary>
        /// Pushes the header values into every position and recalculates the rows on a background
        /// task, then recomputes the VAT totals. Answering No to the question still pushes the
        /// values, but skips the row recalculation, the progress text and the header totals.
        /// allPositionsRecalculation suppresses the per-row header update until the continuation
        /// clears it.
        /// </summary>
        public void RecalculateArticlePositions()
        {
            if (Articles == null || Articles.Count == 0)
            {
                return;
            }
            allPositionsRecalculation = true;
            bool recalculate = true;

            if (_showMessageService.ShowQuestion("Czy na pewno chcesz przeliczyć ofertę?") == MessageResult.No)
            {
                recalculate = false;
            }

            Task task = new Task(() =>
            {
                if (recalculate)
                {
                    IsRecalculatingPositions = true;
                }
                // Every position is processed inside one ScopeCache, which spans the whole loop.
                // _priceType must not be null here, because its Symbol is read for each position.
                using (new ScopeCache())
                {
                    int rowNumber = 0;
                    int articlesCount = Articles.Count;
                    foreach (ArticlePositionModel position in Articles)
                    {
                        position.IsGrossPrice = _netGrossSelected == 1;
                        position.ContractorId = _contractorId;
                        position.OfferPriceType = _priceType.Symbol.ToString();

                        position.CurrencyId = SelectedCurrencyId;
                        position.Currency = GetSelectedCurrency();
                        position.DeprtmentId = DepartmentId;
                        position.OfferDate = _offerDate ?? DateTime.Now;

                        if (position.Currency == null)
                        {
                            position.Currency = "";
                        }
                        position.CurrencyRate = _currencyRate;

                        if (recalculate)
                        {
                            // After a contractor change the VAT rate is cleared instead of calling
                            // RecalculateRow. Example: with 3 positions the progress text counts
                            // up to "3 / 3".
                            if (_contractorHasChanged)
                            {
                                position.DefaultVatRate = null;
                            }
                            else
                            {
                                position.RecalculateRow();
                            }
                            rowNumber++;
                            ProgressStatus = String.Format("Przeliczanie pozycji oferty : {0} / {1}", rowNumber, articlesCount);
                        }
                    }
                }
            });

            // Runs after the task, whether it succeeded or failed, and resets the flags. The
            // chained RunEventOnTaskErrors continuation runs only if this continuation itself
            // faults.
            task.ContinueWith((t) =>
            {
                _contractorHasChanged = false;

                if (recalculate)
                {
                    RecalculateVatHeaderInfo();
                }

                IsRecalculatingPositions = false;
                allPositionsRecalculation = false;
            }).ContinueWith(RunEventOnTaskErrors, TaskContinuationOptions.OnlyOnFaulted);

            StartTask(task);
        }

        /// <summary>
        /// Returns null when no currency is selected and an empty string when the selected id is
        /// not in CurrencyDictionary. Example: key 2 mapped to "EUR" gives "EUR".
        /// </summary>
        private string GetSelectedCurrency()
        {
            if (!SelectedCurrencyId.HasValue)
            {
                return null;
            }

            string currency = CurrencyDictionary.Where(p => p.Key == SelectedCurrencyId).Select(p => p.Value)
                .FirstOrDefault();
            if (currency == null)
            {
                currency = "";
            }

            return currency;
        }

        /// <summary>
        /// On a loaded offer, the first added item gets the next ordinal number when it has none.
        /// Example: existing positions 1, 2 and 3 plus a new position with 0 give Max 3, so the new
        /// position gets 4.
        /// </summary>
        private void ArticlesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (IsLoaded && IsDataLoaded)
                {
                    var position = ((ArticlePositionModel)e.NewItems[0]);
                    if (position.OrdinalNumber == 0)
                    {
                        position.OrdinalNumber = Articles.Max(x => x.OrdinalNumber) + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Bound to grid edits that may not raise a watched property change. It marks the offer
        /// dirty only once loading is over.
        /// </summary>
        public void CellValueChanging()
        {
            if (IsLoaded && IsDataLoaded)
            {
                CanGenerateOrder = false;
                IsDirty = true;
            }
        }

        /// <summary>
        /// Returns false and changes nothing when positions failed to load or when validation
        /// reports errors. Otherwise it saves inside a ReadCommitted transaction, reloads the saved
        /// offer and resets the dirty and copy state. The regeneration question is asked before any
        /// data is written.
        /// </summary>
        public bool Save()
        {
            if (positionsLoadException)
            {
                _showMessageService.ShowMessage("Nie można zapisać oferty ponieważ pozycje nie zostały poprawnie pobrane z bazy. Spróbuj otworzyć dokument ponownie.");
                return false;
            }

            string validationErrors = GetValidationErrors();
            if (!String.IsNullOrWhiteSpace(validationErrors))
            {
                _showMessageService.ShowError(validationErrors);
                return false;
            }

            IsSaving = true;

            Offer offer = MapViewModelToOffer();
            bool isOfferNumberRegenerationNeeded = CheckIfOfferNumberRegenerationNeeded(offer);

            // Checks only the mapped Offer's attachments. A file that cannot be opened is dropped
            // from this save, while the view's Attachments still lists it.
            CheckIfAttachmentsFilesChanged(offer);

            int createdOrUpdatedOfferId = 0;

            // SaveOffer, the new tags and every plugin save share this transaction. An exception
            // that is not caught below leaves Complete uncalled, so the transaction rolls back.
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions()
            {
                IsolationLevel = IsolationLevel.ReadCommitted
            }))
            {
                try
                {
                    createdOrUpdatedOfferId = _offerApplicationService.SaveOffer(offer, isOfferNumberRegenerationNeeded);
                    offer.Id = createdOrUpdatedOfferId;
                }
                catch (EntityDeletedFromDatabaseException)
                {
                    // Reached when the offer was deleted by someone else. The window is told to
                    // close with DialogResult false, and listeners receive OfferRemovedEvent.
                    _showMessage.ShowError("Edytowana oferta została usunięta");
                    _eventAggregator.GetEvent<PubSubEvent<OfferRemovedEvent>>().Publish(new OfferRemovedEvent(createdOrUpdatedOfferId));
                    DialogResult = false;
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(offer.Tags))
                {
                    _offerApplicationService.SaveNewTags(GetNewTagsToSave(offer.Tags));
                }
                // Plugins run after offer.Id has been set, so they see the id of a newly created
                // offer.
                ExecuteSavePlugins(offer);
                scope.Complete();
            }

            if (createdOrUpdatedOfferId > 0)
            {
                // Reloads from the database, which refreshes ids, numbers and positions and clears
                // the loading flags again.
                SetOfferById(createdOrUpdatedOfferId, null, false);
            }

            CanGenerateOrder = true;

            OnPropertyChanged(nameof(HeaderInfo));
            IsDirty = false;
            isCopy = false;
            OnPropertyChanged(nameof(CanCopyOffer));
            OnPropertyChanged(nameof(IsForPrintPreview));

            return true;
        }

        /// <summary>
        /// For a new offer, an untouched proposed number is regenerated silently, and an edited one
        /// only if the user agrees. For a saved offer, nothing happens when the template gives the
        /// same number. Otherwise the first changed field, in the order year, department, currency
        /// and contractor, decides which question is asked, and only that one.
        /// </summary>
        private bool CheckIfOfferNumberRegenerationNeeded(Offer offer)
        {
            if (IsNewOffer && String.Equals(_originalOfferNumberFromTemplate, OfferNumberFromTemplate))
            {
                return true;
            }

            if (IsNewOffer && !String.Equals(_originalOfferNumberFromTemplate, OfferNumberFromTemplate))
            {
                return (_showMessageService.ShowQuestion("Czy wygenerować numer oferty?") ==
                        MessageResult.Yes);
            }

            // The numeric part before the first slash is kept. Example: "15/ABC" gives 15.
            // OfferNumber must be non-null with an integer before its first slash, or int.Parse
            // throws.
            int offerNumber = int.Parse(OfferNumber.Split('/')[0]);
            string newOfferNumberFromTemplate = _offerApplicationService.GetOfferNumber(offer, offerNumber);
            if (String.Equals(newOfferNumberFromTemplate, OfferNumberFromTemplate))
            {
                return false;
            }

            // OfferDate and _initialOfferDate must both hold values here. A No answer to the year
            // question ends the chain without asking about the department, currency or contractor.
            if (OfferDate.Value.Year != _initialOfferDate.Value.Year)
            {
                if (_showMessageService.ShowQuestion("Rok oferty został zmieniony. Czy wygenerować numer oferty?") ==
                    MessageResult.Yes)
                {
                    return true;
                }
            }
            else if (_originalDepartmentId != DepartmentId)
            {
                if (_showMessageService.ShowQuestion("Numer działu został zmieniony. Czy wygenerować numer oferty?") ==
                    MessageResult.Yes)
                {
                    return true;
                }
            }
            else if (_originalCurrencyId != SelectedCurrencyId)
            {
                if (_showMessageService.ShowQuestion("Waluta została zmieniona. Czy wygenerować numer oferty?") ==
                    MessageResult.Yes)
                {
                    return true;
                }
            }
            else if (_originalContractorId != ContractorId)
            {
                if (_showMessageService.ShowQuestion("Kontrahent został zmieniony. Czy wygenerować numer oferty?") ==
                    MessageResult.Yes)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tries to open each new attachment's temporary file for reading while allowing other
        /// readers and writers. A file that cannot be opened gets an error message with its file
        /// name and is removed from offer.Attachments.
        /// </summary>
        private void CheckIfAttachmentsFilesChanged(Offer offer)
        {
            List<DocumentAttachment> attachmentsWithUpdatedFiles = offer.Attachments
                .ToList()
                .Where(x => x.State == ObjectState.New)
                .ToList();

            foreach (DocumentAttachment temporarypAttachment in attachmentsWithUpdatedFiles)
            {
                bool fileCanBeOpened;
                try
                {
                    using (FileStream fileStream = new FileStream(temporarypAttachment.TemporaryFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        fileCanBeOpened = true;
                    }
                }
                catch (Exception)
                {
                    fileCanBeOpened = false;
                }

                if (!fileCanBeOpened)
                {
                    _showMessageService.ShowError(String.Format(Resourses.CantOpenFileMessage,
                        Path.GetFileName(temporarypAttachment.TemporaryFilePath)));
                    offer.Attachments.Remove(temporarypAttachment);
                }
            }
        }

        /// <summary>
        /// Gets the user information for attachments.
        /// </summary>
        /// <param name="att">The att.</param>
        /// <returns>List of OfferAttachemnts </returns>
        public List<OfferAttachment> GetUserInfoForAttachments(List<OfferAttachment> att)
        {
            // Fills UserInfo with the login of each attachment's user, changing the given list in
            // place and returning the same list.
            foreach (OfferAttachment a in att)
            {
                a.UserInfo = _usersService.GetUserLoginById(a.UserId);
            }

            return att;
        }

        /// <summary>
        /// Splits the stored tag string on ", " and returns the tags not yet known to the service.
        /// Example: "red, blue" with existing ["red"] gives ["blue"].
        /// </summary>
        private List<object> GetNewTagsToSave(string tags)
        {
            List<string> existingTags = _offerApplicationService.GetAllTags();
            List<string> currentTags = new List<string>(tags.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries));
            return new List<object>(currentTags.Except(existingTags));
        }

        private void CurrentContractorPreview()
        {
            _contractorService.ShowContarctorPreview(ContractorId, false);
        }

        /// <summary>
        /// Copies header fields, attachments, positions and delivery details into a new Offer.
        /// Non-positive contractor and contact ids become null. PriceType must be set, because its
        /// Id is read in the initializer. Register, payment type and currency names are filled only
        /// when their ids are found in the sources.
        /// </summary>
        public Offer MapViewModelToOffer()
        {
            Offer offer = new Offer
            {
                Id = Id ?? 0,
                OfferNumber = OfferNumber,
                OfferNumberFromTemplate = OfferNumberFromTemplate,
                OfferDate = OfferDate,
                ContractorId = (ContractorId > 0) ? ContractorId : null,
                ContactId = (ContactId > 0) ? ContactId : null,
                ExpirationDate = ExpirationDate,
                Subject = Subject,
                DeliveryDetailsSameAsContractorData = IsDeliveryDetailsCheckboxChecked,
                OfferStatusId = OfferStatusId,
                PaymentRegister = OfferPaymentRegisterId,
                PaymentType = OfferPaymentTypeId,
                NoticeText = NoticeText,
                IsGrossPrice = NetGrossSelected == 1,
                Attachments = MapAttachments(Attachments),
                CurrencyId = SelectedCurrencyId,
                CurrencyRate = CurrencyRate,
                Tags = TagsManager.ConnectTags(SelectedTags),
                DeprtmentId = DepartmentId,
                ReferenceField = ReferenceField,
                SummaryGrossPrice = GrossValue,
                SummaryNetPriceAfterDiscount = NetValue,
                ValueVatPLN = VatValue,
                SellingPriceTypeId = PriceType.Id,
                ExtraData = ExtraData
            };

            if (OfferPaymentRegisterId != null)
            {
                PaymentRegisterDTO register = OfferPaymentRegisterSource.FirstOrDefault(x => x.Id == OfferPaymentRegisterId);
                if (register != null)
                {
                    offer.PaymentRegisterName = register.RegisterName;
                }
            }
            if (OfferPaymentTypeId != null)
            {
                PaymentTypeDTO payment = OfferPaymentTypeSource.FirstOrDefault(x => x.Id == OfferPaymentTypeId);
                if (payment != null)
                {
                    offer.PaymentTypeName = payment.TypeName;
                }
            }
            if (SelectedCurrencyId != null)
            {
                string sCurrency = CurrencyDictionary.FirstOrDefault(x => x.Key == SelectedCurrencyId).Value;
                if (sCurrency != null)
                {
                    offer.Currency = sCurrency;
                }
            }
            if (PriceType != null)
            {
                offer.PriceType = PriceType.Symbol.ToString();
            }

            if (Articles != null && Articles.Count > 0)
            {
                InitializeOfferArticle(offer);
            }

            // Delivery details are stored only when they differ from the contractor's data, that
            // is when the checkbox is unchecked.
            if (IsDeliveryDetailsVisible)
            {
                offer.DeliveryDetails = new DeliveryDetails
                {
                    Name = DeliveryName,
                    Street = DeliveryStreet,
                    StreeNumber = DeliveryStreetNumber,
                    PostalCode = DeliveryPostalCode,
                    Town = DeliveryTown,
                    Country = DeliveryCountry,
                };
            }

            //calculating offer SummaryNetPriceBeforeDiscount
            offer.SummaryNetPriceBeforeDiscount = 0;
            if (offer.IsGrossPrice)
            {
                foreach (ArticlePositionModel articlePosition in Articles)
                {
                    offer.SummaryNetPriceBeforeDiscount += articlePosition.ValueNet + articlePosition.DiscountAmount;
                }
            }
            else
            {
                foreach (ArticlePositionModel articlePosition in Articles)
                {
                    offer.SummaryNetPriceBeforeDiscount += articlePosition.ValueBeforDiscount;
                }
            }
            return offer;
        }

        /// <summary>
        /// Every attachment is mapped with TableId 667 and with its OfferId as DocumentId, and its
        /// state is converted by MapState.
        /// </summary>
        private ICollection<DocumentAttachment> MapAttachments(ObservableCollection<OfferAttachment> attachments)
        {
            return attachments.Select(x => new DocumentAttachment
            {
                Id = x.Id,
                FileName = x.FileName,
                File = x.File,
                AddTime = x.AddTime,
                UserId = x.UserId,
                UserInfo = x.UserInfo,
                Description = x.Description,
                TemporaryFilePath = x.TemporaryFilePath,
                TableId = 667,
                DocumentId = x.OfferId,
                State = MapState(x.State)
            }).ToList();
        }

        /// <summary>
        /// Translates between the two ObjectState enums value by value. Any other value throws
        /// ArgumentException.
        /// </summary>
        private ObjectState MapState(global::Contacts.BusinessLayer.Common.ObjectState state)
        {
            switch (state)
            {
                case global::Contacts.BusinessLayer.Common.ObjectState.Unchanged:
                    return ObjectState.Unchanged;
                case global::Contacts.BusinessLayer.Common.ObjectState.New:
                    return ObjectState.New;
                case global::Contacts.BusinessLayer.Common.ObjectState.Modified:
                    return ObjectState.Modified;
                case global::Contacts.BusinessLayer.Common.ObjectState.Deleted:
                    return ObjectState.Deleted;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Replaces offer.Articles with one OfferArticle per position. A missing id or VAT rate
        /// becomes 0, and IsFromCatalog is true only when ArticleId is positive.
        /// </summary>
        private void InitializeOfferArticle(Offer offer)
        {
            List<OfferArticle> newArticles = new List<OfferArticle>();
            foreach (ArticlePositionModel article in Articles)
            {
                newArticles.Add(new OfferArticle
                {
                    Id = article.Id ?? 0,
                    OfferId = Id ?? 0,
                    ArticleId = article.ArticleId,
                    ArticleName = article.ArticleName,
                    ArticleCode = article.ArticleCode,
                    ArticleType = article.ArticleType,
                    UnitOfMeasurement = article.UnitOfMeasurement,
                    VatRateId = article.DefaultVatRate ?? 0,
                    IsCustomDiscount = article.IsCustomDiscount,
                    DiscountAmount = article.DiscountAmount,
                    DiscountPercent = article.DiscountPercent,
                    StartPrice = article.StartPrice,
                    PriceListPrice = article.PriceListPrice,
                    Price = article.Price,
                    NonCatalogArticleName = article.NonCatalogArticleName,
                    Quantity = article.Quantity,
                    ValueAfterDiscount = article.ValueAfterDiscount,
                    ValueBeforDiscount = article.ValueBeforDiscount,
                    IsFromCatalog = article.ArticleId != null && article.ArticleId.Value > 0,
                    PriceType = article.PriceType?.Symbol.ToString(),
                    ValueNet = article.ValueNet,
                    ValueGross = article.ValueGross,
                    ValueVAT = article.ValueVat,
                    OrdinalNumber = article.OrdinalNumber,
                    PlannedCompletionDate = article.PlannedCompletionDate,
                    ExtraData = article.ExtraData
                });
            }
            offer.Articles = newArticles;
        }

        /// <summary>
        /// Collects every problem instead of stopping at the first one, each on its own line, and
        /// then appends the errors of invalid plugins. An empty string means the offer may be
        /// saved.
        /// </summary>
        private string GetValidationErrors()
        {
            StringBuilder sb = new StringBuilder();
            if (String.IsNullOrEmpty(OfferNumberFromTemplate))
            {
                sb.AppendLine("Numer oferty jest wymagany.");
            }

            if (OfferDate == null)
            {
                sb.AppendLine("Data ofety jest wymagana.");
            }

            // Equal dates pass this check. Only an expiration date earlier than the offer date is
            // reported.
            if (OfferDate != null && ExpirationDate != null && ExpirationDate < OfferDate)
            {
                sb.AppendLine("Data ważności powinna być późniejsza niż Data oferty.");
            }

            if (ExpirationDate == null)
            {
                sb.AppendLine("Data ważności jest wymagana.");
            }

            if (IsNullOrZero(ContractorId) && IsNullOrZero(ContactId))
            {
                sb.AppendLine("Wymagane pole kontrahent lub kontakt.");
            }

            if (string.IsNullOrEmpty(_offerApplicationService.GetOfferNumberTemplate()))
            {
                sb.AppendLine("Brak szablonu numeracji.");
            }

            if (DepartmentId < 1)
            {
                sb.AppendLine(Resourses.WrongOfferDepartmentMessage);
            }

            GetValidationErrorsFromPlugins(sb);
            return sb.ToString();
        }

        /// <summary>
        /// Sends each position's VAT rate id and value after discount to the VAT calculator and
        /// stores the returned VAT, gross and net totals. The currency rate is used only when the
        /// currency checkbox is on and the rate is non-zero; otherwise the rate is 1.
        /// </summary>
        public void RecalculateVatHeaderInfo()
        {
            decimal rate;
            if (IsCurrencyCheckboxChecked && CurrencyRate.HasValue && CurrencyRate.Value != decimal.Zero)
            {
                rate = CurrencyRate.Value;
            }
            else
            {
                rate = decimal.One;
            }

            VatCalculationRequestDTO calcRequestDoc = new VatCalculationRequestDTO()
            {
                IsGross = NetGrossSelected == 1,
                CurrencyRate = rate,
            };

            if (Articles != null)
            {
                calcRequestDoc.Positions = Articles.Select(a => new VatCalculationRequestPositionDTO()
                {
                    VatRateId = a.DefaultVatRate ?? 0,
                    Value = a.ValueAfterDiscount,
                }).ToList();
            }
            else
            {
                calcRequestDoc.Positions = new List<VatCalculationRequestPositionDTO>();
            }

            VatCalculationResultDTO r = _vatManager.CalculateVatValues(calcRequestDoc);

            VatValue = r.VatValue;
            GrossValue = r.ValueGross;
            NetValue = r.ValueNet;
        }

        /// <summary>
        /// Example: null and 0 give true, while 5 and -1 give false.
        /// </summary>
        private bool IsNullOrZero(int? value)
        {
            if (value != null)
            {
                return value == 0;
            }
            return true;
        }

        /// <summary>
        /// Reuses the existing collection when there is one, so bindings to Attachments keep the
        /// same instance.
        /// </summary>
        private void SetOfferAttachments(int offerId)
        {
            if (Attachments == null)
            {
                Attachments = new ObservableCollection<OfferAttachment>(GetUserInfoForAttachments(_offerApplicationService.GetAttachmentsForOffer(offerId)));
            }
            else
            {
                Attachments.Clear();
                Attachments.AddRange(GetUserInfoForAttachments(_offerApplicationService.GetAttachmentsForOffer(offerId)));
            }
        }

        /// <summary>
        /// Loads an offer into the view model. Both loading flags are raised first, so the
        /// assignments below neither mark it dirty nor recalculate. statusId, when given, overrides
        /// the stored status. With isForCopy the id becomes 0, attachments are dropped, the date
        /// becomes today and a new number is generated. Returns false when the offer cannot be
        /// read.
        /// </summary>
        public bool SetOfferById(int id, int? statusId, bool isForCopy = false)
        {
            IsLoadingPositions = true;

            IsHeaderDataLoaded = false;

            ProgressStatus = "Trwa ładowanie oferty";

            HistoryViewModel.OfferId = id;
            HistoryViewModel.UpdateChangesCollection();
            isCopy = isForCopy;

            Offer offer = null;
            try
            {
                // Every exception is reported as the offer having been deleted by another user.
                offer = _offerApplicationService.GetOfferById(id);
            }
            catch (Exception)
            {
                _showMessageService.ShowError("Oferta została usunięta przez innego użytkownika.");
                return false;
            }

            // Must run before the assignments below so that the snapshots hold the stored values.
            // It also pre-sets _offerNumber, so the later OfferNumber assignment sees no change
            // and does not clear CanGenerateOrder.
            SetOriginalValues(offer);

            Id = isCopy ? 0 : offer.Id;
            OfferNumber = offer.OfferNumber;
            OfferNumberFromTemplate = offer.OfferNumberFromTemplate;
            DepartmentId = offer.DeprtmentId;
            OfferDate = offer.OfferDate;
            _initialOfferDate = OfferDate;
            ExpirationDate = offer.ExpirationDate;
            Subject = offer.Subject;
            IsDeliveryDetailsCheckboxChecked = offer.DeliveryDetailsSameAsContractorData;
            OfferStatusId = statusId ?? offer.OfferStatusId;
            // The register is assigned before the payment type because the register setter resets
            // the payment type to a default.
            OfferPaymentRegisterId = offer.PaymentRegister;
            OfferPaymentTypeId = offer.PaymentType;
            VatValue = offer.ValueVatPLN;
            GrossValue = offer.SummaryGrossPrice;
            NetValue = offer.SummaryNetPriceAfterDiscount;
            ExtraData = offer.ExtraData;
            ContactsSource = _contactsApplicationService.GetAllContactDtosIQueryable(_workingContext, true, false, offer.ContactId);
            // The Where clause reads _contractorId when the query runs, so once the field is
            // assigned below, an inactive contractor of this offer still appears in the source.
            ContractorsSource = _contractorService.GetContractorsQueryable(_workingContext)
                .Where(c => (c.Active || (_contractorId.HasValue && !c.Active && c.Id == _contractorId.Value)));

            // Backing fields are used so that the ContractorId, ContactId and NetGrossSelected
            // setters do not reset contacts, addresses or prices from the contractor's current
            // defaults.
            _contractorId = offer.ContractorId;
            OnPropertyChanged(nameof(ContractorId));
            _contactId = offer.ContactId;
            OnPropertyChanged(nameof(ContactId));
            _netGrossSelected = offer.IsGrossPrice ? 1 : 0;
            OnPropertyChanged(nameof(NetGrossSelected));
            NoticeText = offer.NoticeText;
            ReferenceField = offer.ReferenceField;
            SelectedTags = TagsManager.DisconectTags(offer.Tags);
            SetOfferAttachments(id);

            if (offer.CurrencyId != null)
            {
                // Turning the checkbox on reloads CurrencyDictionary, which SelectedCurrencyId
                // depends on. The id is then written directly so that no current rate is fetched
                // over the stored one.
                IsCurrencyCheckboxChecked = true;
            }
            CurrencyRate = offer.CurrencyRate;
            _selectedCurrencyId = offer.CurrencyId;
            OnPropertyChanged(nameof(SelectedCurrencyId));
            if (offer.PriceType != null)
            {
                // Stored price types are matched by their first character against the PriceTypes
                // symbols.
                _priceType = FindPriceType(offer.PriceType.FirstOrDefault());
                OnPropertyChanged(nameof(PriceType));
            }
            if (IsDeliveryDetailsCheckboxChecked)
            {
                SetDeliveryDataFromContractor();
            }
            else if (offer.DeliveryDetails != null)
            {
                DeliveryName = offer.DeliveryDetails.Name;
                DeliveryStreet = offer.DeliveryDetails.Street;
                DeliveryStreetNumber = offer.DeliveryDetails.StreeNumber;
                DeliveryPostalCode = offer.DeliveryDetails.PostalCode;
                DeliveryTown = offer.DeliveryDetails.Town;
                DeliveryCountry = offer.DeliveryDetails.Country;
            }


            // Positions are built on a background task that clears IsLoadingPositions when it
            // finishes. Without positions the flag is cleared here.
            if (offer.Articles.Count > 0)
            {
                SetArticlesAsync(offer, isCopy);
            }
            else
            {
                IsLoadingPositions = false;
            }

            if (isCopy)
            {
                PrepareDataForCopy();
                IsDirty = true;
                CanGenerateOrder = false;
            }
            else
            {
                IsDirty = false;
                CanGenerateOrder = true;
            }

            if (isForCopy)
            {
                SetInitialOfferNumber(true);
            }
            IsHeaderDataLoaded = true;
            return true;
        }

        /// <summary>
        /// IsLoadingPositions is already true when SetOfferById calls this method. Setting it again
        /// keeps the rule that positions are loading until SetArticles clears the flag.
        /// </summary>
        private void SetArticlesAsync(Offer offer, bool isCopy)
        {
            IsLoadingPositions = true;
            Task task = new Task(() =>
            {
                SetArticles(offer, isCopy);
            });
            StartTask(task);
        }

        private bool _isLoadingPositions;

        public bool IsLoadingPositions
        {
            get { return _isLoadingPositions; }
            private set
            {
                if (_isLoadingPositions != value)
                {
                    _isLoadingPositions = value;
                    OnPropertyChanged(nameof(IsLoadingPositions));
                    OnPropertyChanged(nameof(IsDataLoaded));
                    OnPropertyChanged(nameof(InProgress));
                }
            }
        }

        private bool isRecalculatingPositions;

        public bool IsRecalculatingPositions
        {
            get { return isRecalculatingPositions; }
            private set
            {
                if (isRecalculatingPositions != value)
                {
                    isRecalculatingPositions = value;
                    OnPropertyChanged(nameof(IsRecalculatingPositions));
                    OnPropertyChanged(nameof(InProgress));
                }
            }
        }

        /// <summary>
        /// Wraps each stored article in an ArticlePositionModel, initializes it from the header and
        /// zeroes completed quantities for a copy. Because IsLoadingPositions is still true when
        /// Articles is replaced, the swap does not mark the offer dirty. Failures set
        /// positionsLoadException and are rethrown with the original as the inner exception.
        /// </summary>
        private void SetArticles(Offer offer, bool isCopy)
        {
            try
            {
                List<ArticlePositionModel> positions = new List<ArticlePositionModel>();
                foreach (OfferArticle article in offer.Articles)
                {
                    if (article.PriceType != null)
                    {
                        FindPriceType(article.PriceType.FirstOrDefault());
                    }

                    ArticlePositionModel position = new ArticlePositionModel(article);
                    InitializePosition(position);
                    if (isCopy)
                    {
                        position.QuantityCompleted = 0;
                    }

                    positions.Add(position);
                }

                Articles = new ObservableCollection<ArticlePositionModel>(positions);
                IsOrderGenerated = CheckedIsOrderGenerate();
                positionsLoadException = false;
            }
            catch (Exception exc)
            {
                positionsLoadException = true;
                throw new Exception(string.Format("Podczas wczytywania pozycji oferty wystąpił następujący wyjątek: {0}", exc.Message), exc);
            }
            finally
            {
                IsLoadingPositions = false;
            }
        }

        private void SetOriginalValues(Offer offer)
        {
            _originalDepartmentId = offer.DeprtmentId;
            _originalCurrencyId = offer.CurrencyId;
            _originalContractorId = offer.ContractorId;
            _offerNumber = offer.OfferNumber;
        }

        /// <summary>
        /// ContractorId is set first, which narrows ContactsSource to that contractor's contacts.
        /// ContactId then locks the contractor. A contact without a contractor leads the
        /// ContractorId setter into its empty-contractor branch.
        /// </summary>
        public void CreateOfferWithContact(int contactId)
        {
            Contact contact = _contactsApplicationService.GetById(contactId);
            ContractorId = contact.ContractorId;
            ContactId = contactId;
            IsDirty = true;
        }

        /// <summary>
        /// Replaces Attachments with a new empty collection and sets the date to today, so the copy
        /// starts without files.
        /// </summary>
        private void PrepareDataForCopy()
        {
            Attachments = new ObservableCollection<OfferAttachment>();
            OfferDate = DateTime.Now.Date;
        }

        /// <summary>
        /// Must be called before an attachment description is edited, so that
        /// CheckIfDescriptionChange has a value to compare with.
        /// </summary>
        public void SetActiveDescription()
        {
            if (SelectedAttachments.Count == 1)
            {
                _selectedRowDescription = SelectedAttachments.FirstOrDefault().Description;
            }
        }

        /// <summary>
        /// Only an Unchanged attachment becomes Modified, while new ones keep their New state. Null
        /// and empty descriptions count as equal, so changing one into the other does not mark the
        /// attachment.
        /// </summary>
        public void CheckIfDescriptionChange()
        {
            if (SelectedAttachments.Count == 1)
            {
                OfferAttachment selectedAttachment = SelectedAttachments.FirstOrDefault();
                if (_selectedRowDescription != selectedAttachment.Description)
                {
                    if (selectedAttachment.State == global::Contacts.BusinessLayer.Common.ObjectState.Unchanged)
                    {
                        if (!String.IsNullOrEmpty(_selectedRowDescription) || !String.IsNullOrEmpty(selectedAttachment.Description))
                        {
                            selectedAttachment.State = global::Contacts.BusinessLayer.Common.ObjectState.Modified;
                            RefreshAttachmentsGrid();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One selected file is saved through a file dialog with a filter built from its last
        /// extension. Example: "report.pdf" gives "pdf file |*.pdf". Several files go into one
        /// chosen folder, and the loop stops at the first file not yet stored in the database,
        /// after earlier files have already been written.
        /// </summary>
        public void SaveFile()
        {
            if (SelectedAttachments.Any() == false)
            {
                _showMessageService.ShowError("Wybierz pliki do zapisania na dysku!");
                return;
            }

            if (SelectedAttachments.Count == 1)
            {
                OfferAttachment fileToSave = _offerApplicationService.GetAttachmentWithBinaryById(SelectedAttachments.FirstOrDefault().Id);
                if (fileToSave == null)
                {
                    _showMessageService.ShowError("Wybrany plik nie znajduje się jeszcze w bazie danych");
                    return;
                }
                string[] fileNameParts = fileToSave.FileName.Split('.');
                string fileExtension = fileNameParts[fileNameParts.Length - 1];
                string filter = fileExtension + " file |*." + fileExtension;

                SaveFileDialog dlg = new SaveFileDialog
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    FileName = fileToSave.FileName,
                    Filter = filter
                };

                bool? result = dlg.ShowDialog();
                if (result == true)
                {
                    File.WriteAllBytes(dlg.FileName, fileToSave.File);
                    _showMessageService.ShowMessage("Poprawnie zapisano plik.");
                }
            }
            else
            {
                System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (OfferAttachment file in SelectedAttachments)
                    {
                        OfferAttachment fileToSave = _offerApplicationService.GetAttachmentWithBinaryById(file.Id);
                        if (fileToSave == null)
                        {
                            _showMessageService.ShowError("Wybrany plik nie znajduje się jeszcze w bazie danych");
                            return;
                        }
                        File.WriteAllBytes(Path.Combine(dlg.SelectedPath, Path.GetFileName(file.FileName)), fileToSave.File);
                    }
                    _showMessageService.ShowMessage(String.Format("Poprawnie zapisano {0}.", SelectedAttachments.Count));
                }
            }
        }

        /// <summary>
        /// Marks the selected attachments Deleted. Only those with Id 0, never saved, leave the
        /// collection, while saved ones stay listed so that Save can delete them from the database.
        /// The loop runs backwards so that removals do not shift indexes it has yet to visit.
        /// </summary>
        public void RemoveFile(OfferAttachment obj)
        {
            if (SelectedAttachments.Count > 0)
            {
                string question = (SelectedAttachments.Count == 1) ? Resourses.DeleteAttachmentQuestion : Resourses.DeleteAttachmentsQuestion;
                if (_showMessageService.ShowQuestion(question, "Usuwanie załącznika z oferty") ==
                    MessageResult.Yes)
                {
                    foreach (OfferAttachment file in SelectedAttachments)
                    {
                        file.State = global::Contacts.BusinessLayer.Common.ObjectState.Deleted;
                    }
                    for (int i = Attachments.Count - 1; i >= 0; i--)
                    {
                        if (Attachments[i].State == global::Contacts.BusinessLayer.Common.ObjectState.Deleted &&
                            Attachments[i].Id == 0)
                        {
                            Attachments.Remove(Attachments[i]);
                        }
                    }

                    IsDirty = true;
                    RefreshAttachmentsGrid();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation only when a selected position already has a completed quantity.
        /// Otherwise the positions are removed without a question.
        /// </summary>
        public void RemoveArticle()
        {
            if (SelectedArticles.Any(x => x.QuantityCompleted > 0))
            {
                if (SelectedArticles.Count > 0)
                {
                    string question = (SelectedArticles.Count == 1) ? Resourses.DeleteArticleQuestion : Resourses.DeleteArticlesQuestion;
                    if (_showMessageService.ShowQuestion(question, "Usuwanie pozycji z oferty") == MessageResult.Yes)
                    {
                        DeleteFromSelectedArticles();
                    }
                }
            }
            else
            {
                DeleteFromSelectedArticles();
            }
        }

        /// <summary>
        /// Removes the selected positions, then renumbers them through RefreshArticlesGrid and
        /// recalculates the VAT totals.
        /// </summary>
        private void DeleteFromSelectedArticles()
        {
            for (int i = SelectedArticles.Count() - 1; i >= 0; i--)
            {
                Articles.Remove(SelectedArticles[i]);
            }
            IsDirty = true;
            RefreshArticlesGrid();
            RecalculateVatHeaderInfo();
        }

        /// <summary>
        /// Clears and refills the same collection so that the grid redraws changed states.
        /// </summary>
        private void RefreshAttachmentsGrid()
        {
            List<OfferAttachment> tempList = Attachments.ToList();
            Attachments.Clear();
            Attachments.AddRange(tempList);
        }

        /// <summary>
        /// Also renumbers the positions so that ordinal numbers stay consecutive after a removal.
        /// </summary>
        private void RefreshArticlesGrid()
        {
            List<ArticlePositionModel> tempList = Articles.ToList();
            Articles.Clear();
            Articles.AddRange(tempList);
            RecalculateOrdinalNumbers();
        }

        /// <summary>
        /// Writes the stored bytes to a file with the same name in the temp folder and passes its
        /// path to Process.Start. Errors are shown as a message rather than thrown.
        /// </summary>
        public void OpenFile()
        {
            if (SelectedAttachments.Count() == 1)
            {
                OfferAttachment fileToSave = _offerApplicationService.GetAttachmentWithBinaryById(SelectedAttachments.FirstOrDefault().Id);

                if (fileToSave == null)
                {
                    _showMessageService.ShowError("Wybrany plik nie znajduje się jeszcze w bazie danych");
                    return;
                }

                try
                {
                    var path = Path.Combine(Path.GetTempPath(), Path.GetFileName(fileToSave.FileName));
                    File.WriteAllBytes(path, fileToSave.File);
                    Process.Start(path);
                }
                catch (Exception ee)
                {
                    _showMessageService.ShowError(ee.Message);
                }
            }
        }

        /// <summary>
        /// Files must pass the format check and the size limit from configuration. Example:
        /// MaxFileSizeInMB 5 rejects files over 5,242,880 bytes. A file over the warning size is
        /// still added after a warning. The bytes stay on disk and are read through
        /// TemporaryFilePath at save time.
        /// </summary>
        public void AddNewFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                int maxFileSizeInMB = _configManager.GetConfigWithType<int>("MaxFileSizeInMB");
                int warningFileSizeInMB = _configManager.GetConfigWithType<int>("WarnFileSizeInMB");
                string errorMessage;
                var errorFileNames = new List<string>();
                bool formatExceptionOccured = false;
                FileFormatChecker fileFormatChecker = new FileFormatChecker();
                foreach (var fileName in dlg.FileNames)
                {
                    // A non-empty message from the checker ends the whole selection at once, and
                    // files added before it stay added. An empty message only collects the file
                    // name for one combined message at the end.
                    if (!fileFormatChecker.CheckIfFormatIsOk(Path.GetExtension(fileName), out errorMessage))
                    {
                        if (errorMessage != String.Empty)
                        {
                            System.Windows.Forms.MessageBox.Show(errorMessage, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        formatExceptionOccured = true;
                        errorFileNames.Add(Path.GetFileName(fileName));
                        continue;
                    }
                    long fileLength = new FileInfo(fileName).Length;
                    if (fileLength > 1024 * 1024 * maxFileSizeInMB)
                    {
                        _showMessageService.ShowError(String.Format(Resourses.TooBigFileNameMessage,
                            Path.GetFileName(fileName), maxFileSizeInMB));
                        continue;
                    }
                    if (fileLength > 1024 * 1024 * warningFileSizeInMB)
                    {
                        _showMessageService.ShowWarning(
                            String.Format(Resourses.BigFileWarningMessage, Path.GetFileName(fileName), warningFileSizeInMB));
                    }
                    var attachment = new OfferAttachment
                    {
                        AddTime = DateTime.Now,
                        FileName = Path.GetFileName(fileName),
                        TemporaryFilePath = fileName,
                        UserId = _loginService.CurrentUser.Id,
                        UserInfo = _usersService.GetUserLoginById(_loginService.CurrentUser.Id) ?? "",
                        State = global::Contacts.BusinessLayer.Common.ObjectState.New
                    };
                    Attachments.Add(attachment);
                    IsDirty = true;
                }
                if (formatExceptionOccured)
                {
                    System.Windows.Forms.MessageBox.Show(fileFormatChecker.PrepareAndGetFormatedErrorMessage(errorFileNames), "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Fetches the current rate for the selected currency. The CurrencyRate setter then
        /// normalizes it and recalculates the positions.
        /// </summary>
        private void ShowCurrency()
        {
            if (!SelectedCurrencyId.HasValue)
            {
                _showMessage.ShowWarning(Resourses.CurrencyMustBeSpecifiedMessage, Resourses.Currency);
                return;
            }

            CurrencyRate = _currencyManager.GetCurrencyRateWithoutFactor(CurrencyDictionary
                .FirstOrDefault(x => x.Key == _selectedCurrencyId.Value).Value);
        }


        /// <summary>
        /// A selected set article is expanded by OperateSet. For other articles, positions flagged
        /// with UpdateQuantityCompleted get fresh completed quantities, and unsaved positions get
        /// 0. The VAT totals are recalculated in every other case, including a null article.
        /// </summary>
        public void SelectedArticleChanged(ArticleDTO articleDto)
        {
            if (articleDto != null)
            {
                if (articleDto.ArticleType == ArticleType.Set)
                {
                    OperateSet(articleDto);
                    return;
                }

                if (Articles.Any(x => x.UpdateQuantityCompleted))
                {
                    foreach (ArticlePositionModel position in Articles.Where(x => x.UpdateQuantityCompleted))
                    {
                        position.QuantityCompleted = Id != null && position.Id != null && position.Id > 0
                            ? _offerArticleQuantityCompletedService.GetQuantityCompleted(Id.Value, position.Id.Value,
                                position.UnitOfMeasurement, position.ArticleId)
                            : 0;
                    }
                }
            }
            RecalculateVatHeaderInfo();
        }

        /// <summary>
        /// Copies the header state into a position and wires its events. _offerDate must have a
        /// value. The recalculation handler is attached before EndInitialization and the
        /// PropertyChanged handler after it, so property changes raised during initialization do
        /// not mark the offer dirty.
        /// </summary>
        public void InitializePosition(ArticlePositionModel position)
        {
            position.OfferDate = _offerDate.Value;
            position.IsGrossPrice = (NetGrossSelected == 1 ? true : false);
            position.ContractorId = ContractorId;
            position.OfferPriceType = PriceType?.Symbol.ToString();
            position.Currency = GetSelectedCurrency();
            position.CurrencyRate = CurrencyRate;
            position.CurrencyId = SelectedCurrencyId;
            position.QuantityCompleted = Id != null && position.Id != null && position.Id > 0
                ? _offerArticleQuantityCompletedService.GetQuantityCompleted(Id.Value, position.Id.Value,
                    position.UnitOfMeasurement, position.ArticleId)
                : 0;
            position.DeprtmentId = DepartmentId;
            position.PostionRecalculated += Position_PostionRecalculated;
            position.EndInitialization(_offerCalculator, _offerDataService);
            position.PropertyChanged += Position_PropertyChanged;
        }

        /// <summary>
        /// True during bulk operations so that each position's recalculation does not recompute the
        /// VAT totals. The bulk operation recomputes them once when it ends.
        /// </summary>
        private bool allPositionsRecalculation;

        private void Position_PostionRecalculated()
        {
            if (!allPositionsRecalculation)
            {
                RecalculateVatHeaderInfo();
            }
        }

        /// <summary>
        /// Removes the first set position from the grid. If the user agrees, the set's component
        /// articles are added as new positions, each initialized and recalculated, and all
        /// positions are renumbered. The finally block always clears the bulk flag and recomputes
        /// the totals.
        /// </summary>
        private void OperateSet(ArticleDTO articleDto)
        {
            try
            {
                allPositionsRecalculation = true;
                // Pytanie czy chce wgrac pozycje z zestawow.
                if (_showMessageService.ShowQuestion(@"Czy wczytać pozycje z zestawu") == MessageResult.No)
                {
                    Articles.Remove(Articles.FirstOrDefault(x => x.ArticleDto != null && x.ArticleDto.ArticleType == ArticleType.Set));
                    RefreshArticlesGrid();
                    return;
                }

                Articles.Remove(Articles.FirstOrDefault(x => x.ArticleDto != null && x.ArticleDto.ArticleType == ArticleType.Set));

                // Pobieram wszystkie artykuły po czym zestawie.
                List<ArticleDTO> articles = _offerDataService.GetArticleDtosForSet(articleDto.Id);
                List<ArticlePositionModel> newCatalogArticles = new List<ArticlePositionModel>();

                //Pobieram wszystkie pozycje.
                foreach (ArticlePositionModel catalogArticle in Articles)
                {
                    newCatalogArticles.Add(catalogArticle);
                }

                foreach (ArticleDTO catalogArticle in articles)
                {
                    ArticlePositionModel newProd = new ArticlePositionModel(catalogArticle.Id);
                    InitializePosition(newProd);
                    newProd.RecalculateRow();
                    newCatalogArticles.Add(newProd);
                }

                RefreshArticlesGridWithNewCollection(newCatalogArticles);
            }
            finally
            {
                allPositionsRecalculation = false;
                RecalculateVatHeaderInfo();
            }
        }

        /// <summary>
        /// Uaktualnia grid'a z artykułami ze świeżo utworzonym kolekcjonerem.
        /// </summary>
        /// <param name="articles">Kolekcja artykułów.</param>
        private void RefreshArticlesGridWithNewCollection(List<ArticlePositionModel> articles)
        {
            int lp = 1;
            foreach (ArticlePositionModel article in articles)
            {
                article.OrdinalNumber = lp++;
            }
            // Assigning through Articles moves the CollectionChanged subscription to the new
            // collection and, on a loaded offer, marks it dirty.
            Articles = new ObservableCollection<ArticlePositionModel>(articles);
            OnPropertyChanged(nameof(Articles));
        }

        /// <summary>
        /// Uaktualnia kolumnę OrdinalNumber tak że kolumna zawiera kolejne numery porządkowe.
        /// </summary>
        private void RecalculateOrdinalNumbers()
        {
            // OrderBy sorts the whole sequence before it yields the first item, so renumbering
            // inside the loop does not change the order. Example: 1, 3 and 7 become 1, 2 and 3.
            IOrderedEnumerable<ArticlePositionModel> articles = Articles.OrderBy(x => x.OrdinalNumber);
            int lp = 1;
            foreach (ArticlePositionModel article in articles)
            {
                article.OrdinalNumber = lp++;
            }
        }

        /// <summary>
        /// Collects every failed rule into one error message. The article name and price checks
        /// look at SelectedArticles.
        /// </summary>
        public bool ValidateForGenerateOrder()
        {
            List<string> validationErrors = new List<string>();

            if (ExpirationDate == null || ExpirationDate < OfferDate)
            {
                validationErrors.Add(Resourses.WrongOfferDateMessage);
            }

            if (OfferPaymentTypeId == null || OfferPaymentRegisterId == null)
            {
                validationErrors.Add(Resourses.WrongOfferPaymentMessage);
            }

            if (IsCurrencyCheckboxChecked)
            {
                if (CurrencyRate == null)
                {
                    validationErrors.Add(Resourses.WrongOfferCurrencyRateMessage);
                }
            }

            if (IsCurrencyCheckboxChecked)
            {
                if (SelectedCurrencyId == null)
                {
                    validationErrors.Add(Resourses.WrongOfferCurrencyMessage);
                }
            }

            if (SelectedArticles.Any(x => string.IsNullOrEmpty(x.NonCatalogArticleName)))
            {
                validationErrors.Add(Resourses.WrongOfferArticleName);
            }

            if (SelectedArticles.Any(x => x.Price == 0))
            {
                validationErrors.Add(Resourses.WrongOfferArticlePrice);
            }

            if (validationErrors.Any())
            {
                _showMessageService.ShowError(string.Join("\r\n", validationErrors));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the same discount percent to the selected positions that allow price edits,
        /// after a warning about the others and a confirmation when orders already cover some of
        /// them. CanEditPositionInCumulativeDiscountChange is raised only for the duration of the
        /// change.
        /// </summary>
        public void SetDiscountPercentForAllArticles(decimal discount)
        {
            if (SelectedArticles.Any(x => !x.CanEditPrice))
            {
                _showMessageService.ShowWarning("Dla części pozycji operacja nie mogła zostać przeprowadzona z uwagi na brak uprawnień");
            }
            bool update = true;

            if (SelectedArticles.Any(x => x.QuantityCompleted > 0))
            {
                update = _showMessageService.ShowQuestion("Istnieją pozycje realizowane przez zamówienia. Czy chcesz wprowadzić zmiany?") == MessageResult.Yes;
            }

            if (update)
            {
                SelectedArticles.ForEach(x => x.CanEditPositionInCumulativeDiscountChange = true);
                foreach (var item in SelectedArticles.Where(x => x.CanEditPrice))
                {
                    item.DiscountPercent = discount;
                }
                SelectedArticles.ForEach(x => x.CanEditPositionInCumulativeDiscountChange = false);
                RecalculateVatHeaderInfo();
            }
        }

        /// <summary>
        /// Spreads a total discount over the editable positions in proportion to their list value,
        /// and carries the rounding rest forward. Example: a discount of 10 over values of 30 and
        /// 20 gives the first round(10×30/50)=6, leaving 4 over 20, so the second gets 4 and the
        /// prices become 24 and 16.
        /// </summary>
        public void SetDiscountAmountForAllArticles(decimal discount)
        {
            try
            {
                allPositionsRecalculation = true;

                decimal maxValue = SelectedArticles.Where(x => x.CanEditPrice).Sum(x => Math.Round((x.PriceListPrice * x.Quantity), 2));
                if (maxValue <= 0)
                {
                    // Returning here still runs the finally block, but skips the VAT recalculation
                    // after it.
                    return;
                }

                if (SelectedArticles.Any(x => !x.CanEditPrice))
                {
                    _showMessageService.ShowWarning("Dla części pozycji operacja nie mogła zostać przeprowadzona z uwagi na brak uprawnień");
                }
                bool updateConfirmed = true;
                if (SelectedArticles.Any(x => x.QuantityCompleted > 0))
                {
                    updateConfirmed = _showMessageService.ShowQuestion("Istnieją pozycje realizowane przez zamówienia. Czy chcesz wprowadzić zmiany?") == MessageResult.Yes;
                }
                if (updateConfirmed)
                {
                    SelectedArticles.ForEach(x => x.CanEditPositionInCumulativeDiscountChange = true);
                    foreach (var item in SelectedArticles.Where(x => x.CanEditPrice && x.PriceListPrice > 0).ToList())
                    {
                        decimal currentStartValue = Math.Round((item.PriceListPrice * item.Quantity), 2);
                        if (currentStartValue <= 0)
                        {
                            continue;
                        }
                        decimal calculatedDiscount = Math.Round(discount * currentStartValue / maxValue, 2);
                        if (item.Quantity != 0)
                        {
                            decimal afterDiscountPrice = (currentStartValue - calculatedDiscount) / item.Quantity;
                            item.SetPriceWithDiscountRecalculation(afterDiscountPrice);
                        }
                        discount -= calculatedDiscount;
                        maxValue -= currentStartValue;
                    }
                    SelectedArticles.ForEach(x => x.CanEditPositionInCumulativeDiscountChange = false);
                }
            }
            finally
            {
                allPositionsRecalculation = false;
            }
            RecalculateVatHeaderInfo();
        }

        private bool disposedValue;

        /// <summary>
        /// Releases the update helper and the working context only once. Setting BasUpdate to null
        /// is what UnsubscribeEvents checks for.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    BasUpdate.Dispose();
                    BasUpdate = null;
                    _workingContext.Dispose();
                }
                disposedValue = true;
            }
        }

        public void CreateOfferWithContractor(int contactractorId)
        {
            ContractorId = contactractorId;
        }

        public string ProgressStatus
        {
            get { return _progressStatus; }
            set
            {
                if (value != _progressStatus)
                {
                    _progressStatus = value;
                    OnPropertyChanged(nameof(ProgressStatus));
                }
            }
        }

        /// <summary>
        /// True while the header or the positions are loading, or while positions are being
        /// recalculated.
        /// </summary>
        public bool InProgress
        {
            get
            {
                return !IsDataLoaded || IsRecalculatingPositions;
            }
        }

        /// <summary>
        /// Returns only for a null or negative contractor id. The flat number is appended after a
        /// slash when present. Example: house "12" with flat "3" gives "12/3", and without a flat
        /// gives "12".
        /// </summary>
        private void SetDeliveryDataFromContractor()
        {
            if (!_contractorId.HasValue || _contractorId.Value < 0)
            {
                return;
            }

            ContractorDTO contractor = _contractorService.GetContractor(_contractorId.Value);
            if (contractor != null)
            {
                DeliveryName = contractor.Name;
                DeliveryStreet = contractor.Street;
                DeliveryStreetNumber = contractor.HouseNumber + (!string.IsNullOrWhiteSpace(contractor.FlatNumber)
                    ? $"/{contractor.FlatNumber}"
                    : "");
                DeliveryPostalCode = contractor.PostalCode;
                DeliveryTown = contractor.Town;
                DeliveryCountry = contractor.Country;
            }
        }

        /// <summary>
        /// Registered plugins take part in validation and save inside the save transaction. The
        /// plugin also receives this view model as its master.
        /// </summary>
        public void RegisterPluginViewModel(IOfferPartialViewModel plugin)
        {
            plugins.Add(plugin);
            plugin.SetMasterViewModel(this);
        }

        private readonly List<IOfferPartialViewModel> plugins = new List<IOfferPartialViewModel>();

        private void ExecuteSavePlugins(Offer offer)
        {
            foreach (var plugin in plugins)
            {
                plugin.Save(offer);
            }
        }

        private void GetValidationErrorsFromPlugins(StringBuilder sb)
        {
            foreach (var plugin in plugins)
            {
                if (!plugin.IsValid())
                {
                    sb.AppendLine(plugin.Error);
                }
            }
        }
    }
}
