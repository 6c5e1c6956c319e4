/*
 * Backs the dialog that creates or edits an offer kind. Lookup lists come from repositories and
 * are mostly re-queried on each read. The chosen payment register sets RegisterTypeId, which both
 * filters PaymentFormsSource and decides whether a PaymentFormId is accepted. Save turns the
 * fields into an OfferKind, adds it when editKindId is 0 or updates it otherwise, then sets
 * DialogResult to true; Cancel sets it to false. InitializeForEdit loads an existing kind and must
 * run before Save for an update to happen. It assigns PaymentRegisterId before PaymentFormId so
 * the stored form is checked against the right register type.
 */
namespace Contacts.ApplicationLayer.ViewModels.NewOffers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using global::Contacts.BusinessLayer.Model;
    using global::Contacts.Interfaces.Repositories;
    using Prism.Commands;
    using PrilaDex.Common.Application;
    using PrilaDex.Common.Interfaces;
    using PrilaDex.Common.Wpf.ViewModel;
    using PrilaDex.Handel.BusinessLayer.Entities;
    using PrilaDex.Handel.BusinessLayer.Entities.Pricing;
    using PrilaDex.Handel.Core.Interfaces.Repositories.Contractors;
    using PrilaDex.Handel.Interfaces.DTO;
    using PrilaDex.Handel.Interfaces.Repositories;
    using PrilaDex.Handel.Interfaces.Repositories.Departments;
    using PrilaDex.Handel.Interfaces.Repositories.Pricing;
    using PrilaDex.HandelBusinessLayer.Entities;
    using PrilaDex.Users.Interfaces.Services;

    public class OfferKindViewModel : ViewModelBase
    {
        /// <summary>
        /// Created once per view model and passed to the selling price type query.
        /// </summary>
        public WorkingContext WorkingContext { get; } = new WorkingContext();
        private readonly ICashRegistryRepository cashRegistryRepository;
        private readonly IPaymentFormRepository paymentFormRepository;
        /// <summary>
        /// A fixed two-entry list that pairs IsGross true and false with display names;
        /// PriceKindsSource exposes it unchanged.
        /// </summary>
        private readonly List<PriceKind> priceKindsSource = new List<PriceKind>
            {new PriceKind {IsGross = true, Name = "BRUTTO"}, new PriceKind { IsGross = false, Name = "NETTO" }};
        private readonly ISellingPriceTypesRepository sellingPriceTypesRepository;
        private readonly IFieldLookupRepository fieldLookupRepository;
        private readonly IDepartmentRepository departmentRepository;
        private readonly ILoginService loginService;
        private readonly IOfferKindsRepository kindsRepository;
        private readonly IShowMessage showMessageService;
        /// <summary>
        /// Stays 0 for a new kind. InitializeForEdit replaces it with the loaded kind's Id, which
        /// makes Save call UpdateKind instead of AddNewKind.
        /// </summary>
        private int editKindId;
        /// <summary>
        /// Cache for SellingPriceTypesSourceExtended, filled on the first read and never rebuilt.
        /// </summary>
        private IEnumerable<SellingPriceType> sellingPriceTypesSourceExtended;
        private bool offerInCurrency;
        private bool? dialogResult;
        private string offerKindName;
        private int? paymentRegisterId;
        private CashRegistry paymentRegister;
        private int? paymentFormId;
        private int? sellingPriceTypeId;
        private bool? isGross;
        private string tagField;
        private int? departmentId;
        private ICommand saveCommand;
        private ICommand cancelCommand;

        public OfferKindViewModel(
            ICashRegistryRepository cashRegistryRepository, 
            IPaymentFormRepository paymentFormRepository,
            ISellingPriceTypesRepository sellingPriceTypesRepository,
            IFieldLookupRepository fieldLookupRepository,
            IDepartmentRepository departmentRepository,
            ILoginService loginService,
            IOfferKindsRepository kindsRepository,
            IShowMessage showMessageService)
        {
            this.cashRegistryRepository = cashRegistryRepository;
            this.paymentFormRepository = paymentFormRepository;
            this.sellingPriceTypesRepository = sellingPriceTypesRepository;
            this.fieldLookupRepository = fieldLookupRepository;
            this.departmentRepository = departmentRepository;
            this.loginService = loginService;
            this.kindsRepository = kindsRepository;
            this.showMessageService = showMessageService;
            this.editKindId = 0;

            // Loaded once for the current user and limited to departments whose Flag equals 128;
            // InitializeForEdit may append one department from outside that filter.
            this.DepartmentsSource = new ObservableCollection<Department>(
                this.departmentRepository.GetAllUserDepartments(this.loginService.CurrentUser.Id)
                    .Where(d => d.Flag == 128));

            this.InitializeCommands();
        }

        /// <summary>
        /// Re-queried on every read, and registers marked as VAT registers are left out.
        /// </summary>
        public IEnumerable<CashRegistry> PaymentRegistersSource => this.cashRegistryRepository
            .GetAllForUser(this.loginService.CurrentUser.Id)
            .Where(x => !x.VatRegister);

        /// <summary>
        /// Filters on every read. A form must match the current register type and be either active
        /// or the one already selected, matched through Klient, which is also the value
        /// PaymentFormId holds. Results are ordered by Name and then by Long.
        /// </summary>
        public IEnumerable<PaymentForm> PaymentFormsSource => this.paymentFormRepository.GetAll()
            .Where(p => p.RegistryType == this.RegisterTypeId && (p.Active == 1 || (this.PaymentFormId != null && p.Klient == this.PaymentFormId)))
            .OrderBy(p => p.Name)
            .ThenBy(p => p.Long);

        public IEnumerable<SellingPriceType> SellingPriceTypesSourceExtended
        {
            get
            {
                if (this.sellingPriceTypesSourceExtended == null)
                {
                    // Defined types sort by Id first, and all others go to the end with key
                    // int.MaxValue, keeping their query order. For example, defined Ids 3 and 1
                    // plus an undefined 7 give 1, 3, 7, and the ad-hoc entry added below follows
                    // as Id 0.
                    var list = this.sellingPriceTypesRepository.GetQueryable(this.WorkingContext).OrderBy(t => t.DefinedType ? t.Id : int.MaxValue).ToList();
                    // A synthetic entry with Id 0 is appended after the queried types so ad-hoc
                    // pricing can be picked alongside them.
                    var additional = new SellingPriceType
                    {
                        Id = 0, 
                        IsActive = true, 
                        DefinedType = false, 
                        IsGross = true, 
                        Name = "cena ad-hoc", 
                        Symbol = "0"
                    };

                    list.Add(additional);
                    this.sellingPriceTypesSourceExtended = list;
                }

                return this.sellingPriceTypesSourceExtended;
            }
        }

        public IEnumerable<PriceKind> PriceKindsSource => this.priceKindsSource;

        /// <summary>
        /// Re-queried on every read using the current TagField value and the fixed owner "Offer".
        /// </summary>
        public IEnumerable<FieldLookup> TagsSource => this.fieldLookupRepository.GetTagLookupByTagOwner("Offer", this.TagField);

        public ObservableCollection<Department> DepartmentsSource { get; private set; }

        public bool OfferInCurrency
        {
            get => this.offerInCurrency;

            set
            {
                this.offerInCurrency = value;
                this.OnPropertyChanged(nameof(this.OfferInCurrency));
            }
        }

        public bool? DialogResult
        {
            get => this.dialogResult;

            set
            {
                this.dialogResult = value;
                this.OnPropertyChanged(nameof(this.DialogResult));
            }
        }

        public string OfferKindName
        {
            get => this.offerKindName;

            set
            {
                if (this.offerKindName != value)
                {
                    this.offerKindName = value;
                    this.OnPropertyChanged(nameof(this.OfferKindName));
                }
            }
        }

        public int? PaymentRegisterId
        {
            get => this.paymentRegisterId;

            set
            {
                // Everything below runs only when the value actually changes, including the
                // payment form selection.
                if (this.paymentRegisterId != value)
                {
                    this.paymentRegisterId = value;

                    if (value.HasValue)
                    {
                        // The register is loaded before the payment form checks because
                        // RegisterTypeId and PaymentFormsSource both read it.
                        this.paymentRegister = this.cashRegistryRepository.GetAll()
                            .FirstOrDefault(r => r.Id == this.paymentRegisterId);

                        // The form is chosen by priority. The register's default form wins;
                        // otherwise the single available form is picked when exactly one matches;
                        // otherwise the current form is cleared if it belongs to another register
                        // type. In any other case the current form is kept.
                        if (this.paymentRegister.DefaultIdPaymentForm.HasValue)
                        {
                            this.SetPaymentFormById(this.paymentRegister.DefaultIdPaymentForm);
                        }
                        else if (this.PaymentFormsSource.Count() == 1)
                        {
                            this.SetPaymentFormById(this.PaymentFormsSource.First().Id);
                        }
                        else if (this.PaymentFormId != null && this.paymentFormRepository.GetFormRegisterType(this.PaymentFormId.Value) != this.RegisterTypeId)
                        {
                            this.SetPaymentFormById(null);
                        }
                    }
                    else
                    {
                        // Clearing the register also clears the payment form.
                        this.paymentRegister = null;
                        this.PaymentFormId = null;
                    }

                    // Dependent properties are announced last, so the view reads them after both
                    // the register and the form are updated.
                    this.OnPropertyChanged(nameof(this.PaymentRegisterId));
                    this.OnPropertyChanged(nameof(this.PaymentRegister));
                    this.OnPropertyChanged(nameof(this.PaymentFormsSource));
                }
            }
        }

        private void SetPaymentFormById(int? formId)
        {
            // PaymentFormId stores the form's Klient value, not its Id, so the form is looked up
            // by Id and its Klient is taken. A null formId is looked up as 0, and a missing form
            // leaves PaymentFormId null.
            this.PaymentFormId = this.paymentFormRepository.GetById(formId.GetValueOrDefault())?.Klient;
            this.OnPropertyChanged(nameof(this.PaymentFormsSource));
        }

        public CashRegistry PaymentRegister => this.paymentRegister;

        public int? RegisterTypeId => this.paymentRegister?.RegistryType;

        public int? PaymentFormId
        {
            get => this.paymentFormId;

            set
            {
                if (this.paymentFormId != value)
                {
                    // Accepts a value only when its form's register type equals RegisterTypeId and
                    // stores null otherwise. A rejected value still raises both notifications,
                    // even when the stored value stays null.
                    this.paymentFormId = value != null && this.paymentFormRepository.GetFormRegisterType(value.Value) == this.RegisterTypeId ? value : null;

                    this.OnPropertyChanged(nameof(this.PaymentFormId));
                    this.OnPropertyChanged(nameof(this.PaymentForm));
                }
            }
        }

        public PaymentForm PaymentForm
        {
            // Looked up by Klient on every read, matching what PaymentFormId stores.
            get => this.paymentFormId.HasValue ? this.paymentFormRepository.GetByKlient(this.paymentFormId.Value) : null;
        }

        public int? SellingPriceTypeId
        {
            get => this.sellingPriceTypeId;

            set
            {
                if (this.sellingPriceTypeId != value)
                {
                    this.sellingPriceTypeId = value;

                    this.OnPropertyChanged(nameof(this.SellingPriceTypeId));
                }
            }
        }

        public bool? IsGross
        {
            get => this.isGross;

            set
            {
                if (this.isGross != value)
                {
                    this.isGross = value;
                    this.OnPropertyChanged(nameof(this.IsGross));
                }
            }
        }

        public string TagField
        {
            get => this.tagField;

            set
            {
                if (value != this.tagField)
                {
                    this.tagField = value;
                    this.OnPropertyChanged(nameof(this.TagField));
                }
            }
        }

        public int? DepartmentId
        {
            get => this.departmentId;

            set
            {
                if (this.departmentId != value)
                {
                    this.departmentId = value;
                    this.OnPropertyChanged(nameof(this.DepartmentId));
                }
            }
        }

        private void InitializeCommands()
        {
            // Both can-execute checks return true, so the commands are always enabled and Save
            // does its own validation.
            this.saveCommand = new DelegateCommand(this.Save, this.CanSave);
            this.cancelCommand = new DelegateCommand(this.Cancel, this.CanCancel);
        }

        private bool CanCancel() => true;

        private void Cancel() => this.DialogResult = false;

        private bool CanSave() => true;

        private void Save()
        {
            // A blank or whitespace-only name shows an error and returns with DialogResult
            // unchanged.
            if (string.IsNullOrWhiteSpace(this.OfferKindName))
            {
                this.showMessageService.ShowError("Nazwa rodzaju nie może być pusta.");
                return;
            }

            // Every saved kind, new or updated, is written with Irremovable set to false.
            var kind = new OfferKind()
            {
                Id = this.editKindId,
                CardName = this.OfferKindName,
                DepartmentId = this.DepartmentId,
                Irremovable = false,
                IsGross = this.IsGross,
                PaymentFormId = this.PaymentFormId,
                PaymentRegisterId = this.PaymentRegisterId,
                SellingPriceTypeId = this.SellingPriceTypeId,
                OfferInCurrency = this.OfferInCurrency,
                TagField = this.TagField
            };

            if (kind.Id == 0)
            {
                this.kindsRepository.AddNewKind(kind);
            }
            else
            {
                this.kindsRepository.UpdateKind(kind);
            }

            // Set only after the repository call returns.
            this.DialogResult = true;
        }

        public ICommand SaveCommand => this.saveCommand;

        public ICommand CancelCommand => this.cancelCommand;

        public void InitializeForEdit(int offerKindId)
        {
            // The loaded fields then flow through the public setters, so the same notifications
            // and checks apply as for user input.
            var offerKind = this.kindsRepository.GetById(offerKindId);

            this.editKindId = offerKind.Id;
            this.OfferKindName = offerKind.CardName;
            // Setting the register first may auto-pick a payment form. The next line replaces it
            // with the stored form, which the PaymentFormId setter accepts only if it matches the
            // register type.
            this.PaymentRegisterId = offerKind.PaymentRegisterId;
            this.PaymentFormId = offerKind.PaymentFormId;
            this.SellingPriceTypeId = offerKind.SellingPriceTypeId;
            this.IsGross = offerKind.IsGross;
            this.TagField = offerKind.TagField;
            this.OfferInCurrency = offerKind.OfferInCurrency;
            this.DepartmentId = offerKind.DepartmentId;

            // When the kind's department is outside the filtered list, that department is added
            // from the user's full department list so it can still appear as selected.
            if (this.DepartmentId.HasValue && !this.DepartmentsSource.Any(x => x.Id == this.DepartmentId.Value))
            {
                var dep = this.departmentRepository.GetAllUserDepartments(this.loginService.CurrentUser.Id).FirstOrDefault(x => x.Id == this.DepartmentId.Value);
                this.DepartmentsSource.Add(dep);
            }
        }

        /// <summary>
        /// Item type for PriceKindsSource.
        /// </summary>
        public class PriceKind
        {
            public bool IsGross { get; set; }

            public string Name { get; set; }
        }
    }
}
