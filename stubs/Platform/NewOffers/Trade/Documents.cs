// Stand-in for the trade platform's document window framework (PrilaDex.Handel.ApplicationLayer.ViewModels): the
// document view model base with its lifecycle (new, load, edit with the document lock, validate, collect, save, close),
// its child view models (contractor and delivery data, notice, attachments, additional fields, related documents, VAT
// method) and the XML serializer of DTOs. Everything runs over the in-memory unit of work; no WPF view is needed.
namespace PrilaDex.Handel.ApplicationLayer.ViewModels
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Linq;
  using System.Reflection;
  using System.Windows.Input;
  using PrilaDex.App.Interfaces.BasUpdate;
  using PrilaDex.Common.Application;
  using PrilaDex.Common.Interfaces;
  using PrilaDex.Common.Interfaces.Validation;
  using PrilaDex.Common.Wpf.Attributes;
  using PrilaDex.Common.Wpf.Validation.ErrorInformation;
  using PrilaDex.Common.Wpf.ViewModel;
  using PrilaDex.Handel.ApplicationLayer.Providers;
  using PrilaDex.Handel.ApplicationLayer.Validation.Attributes;
  using PrilaDex.Handel.BusinessLayer.Entities;
  using PrilaDex.Handel.Core.Constants;
  using PrilaDex.Handel.Core.Interfaces.Repositories.Contractors;
  using PrilaDex.Handel.Interfaces.DTO.Contractors;
  using PrilaDex.Handel.Interfaces.DTO.Documents;
  using PrilaDex.Handel.Interfaces.Services.Documents;
  using PrilaDex.Handel.Interfaces.ViewModels;
  using PrilaDex.Handel.Interfaces.ViewModels.Documents;
  using PrilaDex.HandelBusinessLayer.Entities;
  using PrilaDex.HandelBusinessLayer.Enums;
  using PrilaDex.Users.Interfaces.Services;
  using Prism.Commands;
  using Unity;

  public delegate List<ValidationErrorInfo> ValidationPolicy(ViewModelBase viewModel, string propertyName);

  /// <summary>Formatka dokumentu: cykl życia dokumentu i jego podrzędne modele widoku.</summary>
  public abstract partial class DocumentBaseViewModel<T> : ViewModelBase, IDocumentBaseViewModel<T> where T : IDocumentDTO
  {
    private readonly List<ValidationPolicy> validationPolicies = new List<ValidationPolicy>();
    private readonly List<IDocumentChildViewModel<T>> childViewModels = new List<IDocumentChildViewModel<T>>();
    protected DateTime? issueDate;
    protected int documentNumerationId;
    private bool isDirty;
    private bool isReadOnly;
    private int? lockedDocumentId;

    protected DocumentBaseViewModel(IBasUpdateSubscription basUpdateSubscription)
    {
      BasUpdate = new BasUpdateHelper(basUpdateSubscription);
      EditCommand = new DelegateCommand(() => BeginEdit());
      SaveCommand = new DelegateCommand(() => SaveDocument());
      AddManyItemsCommand = new DelegateCommand(AddManyItems);
      PropertyChanged += MarkDirtyOnDirtyCheckProperty;
    }

    [Dependency]
    public IShowMessage ShowMessageService { get; set; }

    [Dependency]
    public ILoginService DocumentLoginService { get; set; }

    public IBasUpdateHelper BasUpdate { get; }

    public WorkingContext WorkingContext { get; } = new WorkingContext();

    public ICommand EditCommand { get; }

    public ICommand SaveCommand { get; }

    public ICommand AddManyItemsCommand { get; }

    public int? Id { get; set; }

    public bool IsLoadingData { get; set; }

    public DateTime? IssueDate
    {
      get { return issueDate; }
      set
      {
        if (issueDate != value)
        {
          issueDate = value;
          OnPropertyChanged(nameof(IssueDate));
        }
      }
    }

    public string DocumentNumber { get; set; }

    public string HeaderInfo { get; set; }

    public string TagField { get; set; }

    public int? KindId { get; set; }

    public object LinkClient { get; set; }

    public bool IsIssued { get; set; }

    public bool IsGoingIssue { get; set; }

    public bool? DialogResult { get; set; }

    public bool InProgress { get; set; }

    public string ProgressStatus { get; set; }

    public LayoutManagerViewModel LayoutManagerViewModel { get; set; }

    public string LayoutTypeName { get; set; }

    public IEnumerable<IDocumentChildViewModel<T>> ChildViewModels => childViewModels;

    public bool IsDirty
    {
      get { return isDirty; }
      set
      {
        if (isDirty != value)
        {
          isDirty = value;
          OnPropertyChanged(nameof(IsDirty));
        }
      }
    }

    public bool IsReadOnly
    {
      get { return isReadOnly; }
      protected set
      {
        if (isReadOnly != value)
        {
          isReadOnly = value;
          OnPropertyChanged(nameof(IsReadOnly));
        }
      }
    }

    /// <summary>Dokument w walucie (formatka z wybraną walutą).</summary>
    public bool IsCurrencyDocument => this is PrilaDex.Handel.Interfaces.ViewModels.Sales.ICommonSaleMasterViewModel<T> sale && !string.IsNullOrEmpty(sale.Currency);

    public void RegisterValidationPolicy(ValidationPolicy policy)
    {
      validationPolicies.Add(policy);
    }

    public void AddChildViewModel(IDocumentChildViewModel<T> childViewModel)
    {
      if (!childViewModels.Contains(childViewModel))
      {
        childViewModels.Add(childViewModel);
        childViewModel.Initialize(this);
      }
    }

    /// <summary>Nowy dokument (z rodzaju dokumentu).</summary>
    public void NewDocument(NewDocumentParameters parameters)
    {
      Id = null;
      IsReadOnly = false;
      OnNewDocument(parameters);
      IsDirty = false;
    }

    /// <summary>Otwiera zapisany dokument do podglądu.</summary>
    public void Edit(int id)
    {
      Id = id;
      LoadData(Load());
      IsReadOnly = true;
    }

    /// <summary>Przejście do edycji otwartego dokumentu (zakłada blokadę dokumentu).</summary>
    public bool BeginEdit()
    {
      bool canEdit = true;
      OnBeforeEdit(ref canEdit);
      if (canEdit)
      {
        IsReadOnly = false;
      }

      return canEdit;
    }

    public virtual void LoadData(T dto)
    {
      try
      {
        IsLoadingData = true;
        OnLoadData(dto);
        foreach (var child in childViewModels)
        {
          child.LoadData(dto);
        }

        IsDirty = false;
      }
      finally
      {
        IsLoadingData = false;
      }
    }

    public T GetData()
    {
      var dto = CreateDTO();
      OnCollectData(dto);
      return dto;
    }

    public ValidationResult Validate()
    {
      var result = new ValidationResult();
      foreach (var property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0))
      {
        foreach (var error in validationPolicies.SelectMany(p => p(this, property.Name)))
        {
          (error.Severity == ErrorSeverity.Error ? result.Errors : result.Warnings).Add(error.Message);
        }

        var required = property.GetCustomAttribute<DocumentRequiredAttribute>();
        if (required != null && property.GetValue(this) == null)
        {
          result.Errors.Add(AppResourcesProvider.Language[required.ErrorMessageFormatKey]);
        }
      }

      foreach (var child in childViewModels)
      {
        child.Validate(result);
      }

      OnBeforeValidationEnds(result);
      return result;
    }

    /// <summary>Zapis dokumentu: walidacja, pytanie o ostrzeżenia, zebranie danych, zapis, zwolnienie blokady.</summary>
    public bool SaveDocument()
    {
      var result = Validate();
      if (result.Errors.Any())
      {
        ShowMessageService.ShowError(string.Join(Environment.NewLine, result.Errors), "Zapis dokumentu");
        return false;
      }

      if (result.Warnings.Any() && ShowMessageService.ShowQuestion(string.Join(Environment.NewLine, result.Warnings) + Environment.NewLine + "Czy zapisać dokument?", "Zapis dokumentu") != MessageResult.Yes)
      {
        return false;
      }

      if (!Save(GetData()))
      {
        return false;
      }

      IsDirty = false;
      IsReadOnly = true;
      ReleaseLock();
      return true;
    }

    /// <summary>Zapis do bufora: dokument niewystawiony.</summary>
    public bool SaveInBuffer()
    {
      IsIssued = false;
      IsGoingIssue = false;
      return SaveDocument();
    }

    public virtual void OnBeforeValidationEnds(ValidationResult result)
    {
    }

    public virtual bool CanClose()
    {
      return true;
    }

    public virtual void ClosingFrame()
    {
      ReleaseLock();
    }

    protected abstract T CreateDTO();

    protected virtual string CreateSerializedDTO(object obj)
    {
      return PrilaDex.Handel.Interfaces.DTO.DynamicHelperXML.DynamicHelperXML.ToXmlString(obj).ToString();
    }

    protected virtual string CreateJsonFromDTO(object obj)
    {
      return null;
    }

    protected abstract T Load();

    protected virtual void OnLoadData(T dto)
    {
    }

    protected virtual void OnCollectData(T dto)
    {
      foreach (var child in childViewModels)
      {
        child.CollectData(dto);
      }
    }

    protected abstract bool Save(T dto);

    protected virtual void OnBeforeEdit(ref bool canEdit)
    {
      if (Id == null)
      {
        return;
      }

      var user = DocumentLoginService?.CurrentUser;
      var locks = WorkingContext.DbContext.Set<DocumentLock>();
      lock (locks)
      {
        var existing = locks.FirstOrDefault(x => x.DocumentType == typeof(T).Name && x.DocumentId == Id.Value);
        if (existing != null && existing.UserId != user?.Id)
        {
          ShowMessageService.ShowWarning(string.Format("Dokument jest edytowany przez użytkownika {0}.", existing.UserLogin), null);
          canEdit = false;
          return;
        }

        if (existing == null)
        {
          locks.Add(new DocumentLock { DocumentType = typeof(T).Name, DocumentId = Id.Value, UserId = user?.Id ?? 0, UserLogin = user?.Login });
        }

        lockedDocumentId = Id.Value;
      }
    }

    protected virtual void OnNewDocument(NewDocumentParameters parameters)
    {
      KindId = parameters?.KindId ?? KindId;
      IssueDate = DateTime.Today;
      foreach (var child in childViewModels)
      {
        child.NewDocument(parameters);
      }
    }

    protected virtual void AddManyItems()
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        ReleaseLock();
        BasUpdate.Dispose();
        WorkingContext.Dispose();
      }

      base.Dispose(disposing);
    }

    private void ReleaseLock()
    {
      if (lockedDocumentId == null || WorkingContext.IsDisposed)
      {
        return;
      }

      var locks = WorkingContext.DbContext.Set<DocumentLock>();
      lock (locks)
      {
        locks.RemoveAll(x => x.DocumentType == typeof(T).Name && x.DocumentId == lockedDocumentId.Value);
      }

      lockedDocumentId = null;
    }

    private void MarkDirtyOnDirtyCheckProperty(object sender, PropertyChangedEventArgs e)
    {
      if (!IsLoadingData && e.PropertyName != null && GetType().GetProperty(e.PropertyName)?.GetCustomAttribute<DirtyCheckAttribute>() != null)
      {
        IsDirty = true;
      }
    }
  }

  /// <summary>Podrzędny model widoku formatki dokumentu.</summary>
  public abstract partial class DocumentChildViewModel<T> : ViewModelBase, IDocumentChildViewModel<T> where T : IDocumentDTO
  {
    private bool isDirty;

    public event EventHandler<bool> IsDirtyChanged;

    public IDocumentBaseViewModel<T> DocumentMasterViewModel { get; private set; }

    public bool IsDirty
    {
      get { return isDirty; }
      set
      {
        if (isDirty != value)
        {
          isDirty = value;
          OnPropertyChanged(nameof(IsDirty));
          IsDirtyChanged?.Invoke(this, value);
        }
      }
    }

    protected bool IsLoading { get; set; }

    public void Initialize(IDocumentBaseViewModel<T> masterViewModel)
    {
      DocumentMasterViewModel = masterViewModel;
      OnInitialize(masterViewModel);
    }

    public virtual void NewDocument(NewDocumentParameters parameters)
    {
      IsDirty = false;
    }

    public void LoadData(T dto)
    {
      IsLoading = true;
      try
      {
        OnLoadData(dto);
      }
      finally
      {
        IsLoading = false;
      }

      IsDirty = false;
    }

    public virtual void CollectData(T dto)
    {
    }

    public virtual void Validate(ValidationResult result)
    {
    }

    protected virtual void OnInitialize(IDocumentBaseViewModel<T> masterViewModel)
    {
    }

    protected virtual void OnLoadData(T dto)
    {
    }

    protected void MarkDirty()
    {
      if (!IsLoading && DocumentMasterViewModel?.IsLoadingData != true)
      {
        IsDirty = true;
      }
    }
  }

  /// <summary>Dane kontrahenta i odbiorcy dokumentu (z kartoteki kontrahentów albo incydentalne).</summary>
  public partial class DocumentContractorAndDeliveryDataViewModel<T> : DocumentChildViewModel<T>, IDocumentContractorAndDeliveryDataViewModel<T> where T : IDocumentDTO
  {
    private readonly IContractorRepository contractorRepository;
    private int? contractorId;
    private int? receiverId;
    private bool isIncidentalContractor;
    private bool isIncidentalReceiver;
    private string contractorName;
    private string receiverName;

    public DocumentContractorAndDeliveryDataViewModel(IContractorRepository contractorRepository)
    {
      this.contractorRepository = contractorRepository;
    }

    public event Action<ContractorChangedEventArgs> ContractorChanged;

    public event Action<ContractorChangedEventArgs> ContractorDataChanged;

    public event Action<ReceiverChangedEventArgs> ReceiverChanged;

    public Action<IDocumentContractorInfoDTO> AssignAdditionalDataFromContractor { get; set; }

    public bool ContractorIsMandatory { get; set; } = true;

    public IDocumentContractorInfoDTO CurrentContractorInfo { get; private set; }

    public IDocumentContractorInfoDTO CurrentReceiverInfo { get; private set; }

    public int? ContractorId
    {
      get { return contractorId; }
      set
      {
        if (contractorId == value)
        {
          return;
        }

        var old = CurrentContractorInfo;
        contractorId = value;
        CurrentContractorInfo = Info(value);
        contractorName = CurrentContractorInfo?.Name;
        OnPropertyChanged(nameof(ContractorId));
        OnPropertyChanged(nameof(ContractorName));
        if (IsLoading)
        {
          return;
        }

        MarkDirty();
        if (CurrentContractorInfo != null)
        {
          AssignAdditionalDataFromContractor?.Invoke(CurrentContractorInfo);
        }

        var args = new ContractorChangedEventArgs(old, CurrentContractorInfo);
        ContractorChanged?.Invoke(args);
        ContractorDataChanged?.Invoke(args);
        if (receiverId == null && value != null)
        {
          SetReceiver(value, true);
        }
      }
    }

    public int? ReceiverId
    {
      get { return receiverId; }
      set { SetReceiver(value, false); }
    }

    public bool IsIncidentalContractor
    {
      get { return isIncidentalContractor; }
      set
      {
        isIncidentalContractor = value;
        OnPropertyChanged(nameof(IsIncidentalContractor));
        MarkDirty();
      }
    }

    public bool IsIncidentalReceiver
    {
      get { return isIncidentalReceiver; }
      set
      {
        isIncidentalReceiver = value;
        OnPropertyChanged(nameof(IsIncidentalReceiver));
        MarkDirty();
      }
    }

    public string ContractorName
    {
      get { return contractorName; }
      set
      {
        contractorName = value;
        OnPropertyChanged(nameof(ContractorName));
        MarkDirty();
      }
    }

    public string ReceiverName
    {
      get { return receiverName; }
      set
      {
        receiverName = value;
        OnPropertyChanged(nameof(ReceiverName));
        MarkDirty();
      }
    }

    public void ClearContractorData()
    {
      contractorId = null;
      CurrentContractorInfo = null;
      contractorName = null;
      OnPropertyChanged(nameof(ContractorId));
      OnPropertyChanged(nameof(ContractorName));
    }

    public void ClearReceiverData()
    {
      receiverId = null;
      CurrentReceiverInfo = null;
      receiverName = null;
      OnPropertyChanged(nameof(ReceiverId));
      OnPropertyChanged(nameof(ReceiverName));
    }

    public override void NewDocument(NewDocumentParameters parameters)
    {
      ClearContractorData();
      ClearReceiverData();
      isIncidentalContractor = isIncidentalReceiver = false;
      base.NewDocument(parameters);
    }

    public override void CollectData(T dto)
    {
      dto.ContractorId = ContractorId;
      dto.ReceiverId = ReceiverId;
      dto.ContractorName = ContractorName;
      dto.ReceiverName = ReceiverName;
      dto.IsIncidentalContractor = IsIncidentalContractor;
      dto.IsIncidentalReceiver = IsIncidentalReceiver;
    }

    public override void Validate(ValidationResult result)
    {
      if (ContractorIsMandatory && ContractorId == null && !(IsIncidentalContractor && !string.IsNullOrEmpty(ContractorName)))
      {
        result.Errors.Add("Nie wybrano kontrahenta.");
      }

      if (CurrentContractorInfo != null && string.IsNullOrEmpty(CurrentContractorInfo.Nip))
      {
        result.Warnings.Add(AppResourcesProvider.Language["Validation_MissingContractorNip"]);
      }
    }

    protected override void OnLoadData(T dto)
    {
      ContractorId = dto.ContractorId;
      ReceiverId = dto.ReceiverId;
      isIncidentalContractor = dto.IsIncidentalContractor;
      isIncidentalReceiver = dto.IsIncidentalReceiver;
      contractorName = dto.ContractorId == null ? dto.ContractorName : contractorName;
      receiverName = dto.ReceiverId == null ? dto.ReceiverName : receiverName;
    }

    private void SetReceiver(int? value, bool copiedFromContractor)
    {
      if (receiverId == value)
      {
        return;
      }

      var old = CurrentReceiverInfo;
      receiverId = value;
      CurrentReceiverInfo = Info(value);
      receiverName = CurrentReceiverInfo?.Name;
      OnPropertyChanged(nameof(ReceiverId));
      OnPropertyChanged(nameof(ReceiverName));
      if (!IsLoading)
      {
        MarkDirty();
        ReceiverChanged?.Invoke(new ReceiverChangedEventArgs(old, CurrentReceiverInfo, copiedFromContractor));
      }
    }

    private IDocumentContractorInfoDTO Info(int? id)
    {
      var contractor = id == null ? null : contractorRepository.GetContractor(id.Value);
      if (contractor == null)
      {
        return null;
      }

      PrilaDex.Handel.BusinessLayer.Entities.Pricing.SellingPriceType priceType;
      using (var ctxt = new WorkingContext())
      {
        priceType = ctxt.DbContext.Set<PrilaDex.Handel.BusinessLayer.Entities.Pricing.SellingPriceType>().FirstOrDefault(x => x.Symbol == contractor.SalesPriceType);
      }

      return new DocumentContractorInfoDTO
      {
        Id = contractor.Id,
        Name = contractor.Name,
        Nip = contractor.NIP,
        ContactPerson = string.Join(" ", new[] { contractor.FirstName, contractor.LastName }.Where(x => !string.IsNullOrEmpty(x))),
        PriceKind = ContractorPriceKind.Of(contractor),
        PriceTypeId = priceType?.Id,
        CanNegotiatePrice = contractor.Negotiation,
        PaymentRegistryId = int.TryParse(contractor.Registry, out var registry) ? registry : (int?)null,
        PaymentFormId = contractor.PaymentFormId == 0 ? (int?)null : contractor.PaymentFormId,
        Discount = contractor.Discount
      };
    }
  }

  /// <summary>Rodzaj ceny kontrahenta z jego wiersza ("B" brutto, "N" netto): jedyny odczyt, dla dokumentów i ofert CRM.</summary>
  public static partial class ContractorPriceKind
  {
    public static PriceKind Of(Contractor contractor)
    {
      return contractor.SalesPriceKind == "B" ? PriceKind.Gross : contractor.SalesPriceKind == "N" ? PriceKind.Net : PriceKind.Undefined;
    }
  }

  /// <summary>Notatka dokumentu.</summary>
  public partial class DocumentDetailsNoticeViewModel<T> : DocumentChildViewModel<T> where T : IDocumentDTO
  {
    private string noticeText;

    public string NoticeText
    {
      get { return noticeText; }
      set
      {
        noticeText = value;
        OnPropertyChanged(nameof(NoticeText));
        MarkDirty();
      }
    }

    public override void NewDocument(NewDocumentParameters parameters)
    {
      noticeText = null;
      base.NewDocument(parameters);
    }

    public override void CollectData(T dto)
    {
      dto.NoticeText = NoticeText;
    }

    protected override void OnLoadData(T dto)
    {
      NoticeText = dto.NoticeText;
    }
  }

  /// <summary>Załączniki dokumentu (nazwy plików; pliki trzyma usługa załączników).</summary>
  public partial class DocumentDetailsAttachmentsViewModel<T> : DocumentChildViewModel<T> where T : IDocumentDTO
  {
    public int DocumentId { get; set; }

    public ObservableCollection<string> Attachments { get; } = new ObservableCollection<string>();

    public override void NewDocument(NewDocumentParameters parameters)
    {
      DocumentId = 0;
      Attachments.Clear();
      base.NewDocument(parameters);
    }

    protected override void OnLoadData(T dto)
    {
      DocumentId = dto.Id;
    }
  }

  /// <summary>Pola dodatkowe dokumentu.</summary>
  public partial class DocumentAdditionalFieldsViewModel<T> : DocumentChildViewModel<T>, IDocumentAdditionalFieldsViewModel<T> where T : IDocumentDTO
  {
    public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

    public override void NewDocument(NewDocumentParameters parameters)
    {
      Values.Clear();
      base.NewDocument(parameters);
    }

    public override void CollectData(T dto)
    {
      dto.DynamicFields = new Dictionary<string, object>(Values);
    }

    protected override void OnLoadData(T dto)
    {
      Values.Clear();
      foreach (var item in dto.DynamicFields ?? new Dictionary<string, object>())
      {
        Values[item.Key] = item.Value;
      }
    }
  }

  /// <summary>Dokumenty powiązane z dokumentem.</summary>
  public partial class RelatedDocumentsViewModel : ViewModelBase
  {
    private readonly IDocumentRelatedDataInfoService relatedDataInfoService;

    public RelatedDocumentsViewModel(IDocumentRelatedDataInfoService relatedDataInfoService)
    {
      this.relatedDataInfoService = relatedDataInfoService;
    }

    public int DocumentId { get; set; }

    public Tables TableId { get; set; }

    public List<RelatedDocument> RelatedDocuments { get; private set; } = new List<RelatedDocument>();

    public void InitializeReletedDocumentSource()
    {
      RelatedDocuments = relatedDataInfoService.GetRelatedDocuments((int)TableId, DocumentId);
      OnPropertyChanged(nameof(RelatedDocuments));
    }
  }

  public partial class VatRatesViewModel : ViewModelBase, IVatRatesViewModel
  {
    public int CalculateVatMethod { get; set; }
  }

  /// <summary>Układy formatki (widok hosta); tu tylko nazwa układu wybranego dla formatki.</summary>
  public partial class LayoutManagerViewModel : ViewModelBase
  {
    public string SelectedLayoutName { get; set; }
  }

  public partial class LayoutDropDownViewModel : ViewModelBase
  {
  }
}

namespace PrilaDex.Handel.Interfaces.DTO.DynamicHelperXML
{
  using System.Collections;
  using System.Linq;
  using System.Reflection;
  using System.Xml.Linq;

  /// <summary>Zapis obiektu (DTO) w XML: element na każdą publiczną właściwość, listy jako elementy podrzędne.</summary>
  public static partial class DynamicHelperXML
  {
    public static XElement ToXmlString(object obj)
    {
      return ToXml(obj?.GetType().Name ?? "null", obj, 0);
    }

    private static XElement ToXml(string name, object value, int depth)
    {
      var element = new XElement(XmlConvert(name));
      if (value == null)
      {
        return element;
      }

      var type = value.GetType();
      if (type.IsPrimitive || value is string || value is decimal || value is System.DateTime || type.IsEnum || depth > 5)
      {
        element.Value = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        return element;
      }

      if (value is IDictionary dictionary)
      {
        foreach (DictionaryEntry item in dictionary)
        {
          element.Add(ToXml(item.Key.ToString(), item.Value, depth + 1));
        }

        return element;
      }

      if (value is IEnumerable items)
      {
        foreach (var item in items)
        {
          element.Add(ToXml(item?.GetType().Name ?? "Item", item, depth + 1));
        }

        return element;
      }

      foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0))
      {
        element.Add(ToXml(property.Name, property.GetValue(value), depth + 1));
      }

      return element;
    }

    private static string XmlConvert(string name)
    {
      return System.Xml.XmlConvert.EncodeName(name.Replace('`', '_'));
    }
  }
}
