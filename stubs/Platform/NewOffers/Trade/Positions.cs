// Stand-in for the trade platform's document positions framework (PrilaDex.Handel.ApplicationLayer.ViewModels.Documents
// .DocumentPositionsViewModel and PrilaDex.Forte.Handel.Sale.ViewModels.Common.Details.CommonSalePositionViewModel): the
// positions of a sale document and the recalculation of one position (price list price of the position's price type,
// contractor discount, net / VAT / gross values in the document's price kind and currency) through the document
// calculator over the in-memory unit of work.
namespace PrilaDex.Forte.Handel.Sale.ViewModels.Common.Details
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.Common.Wpf.Validation.ErrorInformation;
  using PrilaDex.Common.Wpf.ViewModel;
  using PrilaDex.Handel.BusinessLayer.Enums;
  using PrilaDex.Handel.Core.Interfaces.Repositories.Products;
  using PrilaDex.Handel.Interfaces.DTO.Documents;
  using PrilaDex.Handel.Interfaces.DTO.Pricings;
  using PrilaDex.Handel.Interfaces.DTO.Products;
  using PrilaDex.Handel.Interfaces.Metadata.Services;
  using PrilaDex.Handel.Interfaces.Repositories.WorkParameters;
  using PrilaDex.Handel.Interfaces.Services;
  using PrilaDex.Handel.Interfaces.Services.Documents;
  using PrilaDex.Handel.Interfaces.TalsazoInterop;
  using PrilaDex.Handel.Interfaces.ViewModels.Sales;

  /// <summary>Pozycja dokumentu sprzedaży.</summary>
  public abstract partial class CommonSalePositionViewModel<T> : ViewModelBase where T : IDocumentDTO
  {
    protected int? id;
    protected int ordinalNumber;
    protected int? productId;
    protected string productCode;
    protected string productDescription;
    protected string unitOfMeasurement;
    protected decimal quantity;
    protected int? positionSellingPriceTypeId;
    protected decimal price;
    protected decimal discountPercent;
    protected decimal discountAmount;
    protected decimal valueNet;
    protected decimal valueVat;
    protected decimal valueGross;
    protected decimal priceListPrice;
    protected int? vatRateId;
    protected bool isReverseCharge;
    protected DocumentProductInfo productInfo;
    protected decimal valueBeforDiscount;
    protected decimal valueAfterDiscount;
    private int? vatRateIdBeforeZeroVat;
    private bool isCustomDiscount;

    public event Action PostionRecalculated;

    public ICommonSaleMasterViewModel<T> MasterViewModel { get; set; }

    public ITalsazoDocumentCalculator TalsazoDocumentCalculator { get; set; }

    public IUoMRepository UoMRepository { get; set; }

    public IDocumentRelatedDataInfoService RelatedDataInfoService { get; set; }

    public IWorkParametersRepository WorkParametersRepository { get; set; }

    public IDocumentPositionPermissionsProvider DocumentPositionPermissionsProvider { get; set; }

    public IDiscountService DiscountService { get; set; }

    public IVatRatesRepository VatRatesRepository { get; set; }

    public RecalculateVariant Calculation { get; set; }

    public int? Id => id;

    public int OrdinalNumber
    {
      get { return ordinalNumber; }
      set { Set(ref ordinalNumber, value, nameof(OrdinalNumber)); }
    }

    /// <summary>Produkt pozycji; jego wybór wczytuje dane produktu i cenę.</summary>
    public int? ProductId
    {
      get { return productId; }
      set
      {
        if (productId == value)
        {
          return;
        }

        productId = value;
        productInfo = value == null ? null : TalsazoDocumentCalculator?.GetProductInfo(value.Value);
        if (productInfo != null)
        {
          productCode = productInfo.Code;
          productDescription = productInfo.Name;
          unitOfMeasurement = productInfo.DefaultUoM;
          vatRateId = productInfo.VatRateId;
          isReverseCharge = productInfo.IsReverseCharge;
          quantity = quantity == 0 ? 1 : quantity;
        }

        OnPropertyChanged(nameof(ProductId));
        RecalculateRow(true, true, true);
      }
    }

    public string ProductCode => productCode;

    public string ProductName => productInfo?.Name ?? productDescription;

    public string ProductDescription
    {
      get { return productDescription; }
      set { Set(ref productDescription, value, nameof(ProductDescription)); }
    }

    public string UnitOfMeasurement
    {
      get { return unitOfMeasurement; }
      set
      {
        if (Set(ref unitOfMeasurement, value, nameof(UnitOfMeasurement)))
        {
          RecalculateRow(true, true, true);
        }
      }
    }

    public decimal Quantity
    {
      get { return quantity; }
      set
      {
        if (Set(ref quantity, value, nameof(Quantity)))
        {
          RecalculateRow(true, false, true);
        }
      }
    }

    public int? PositionSellingPriceTypeId
    {
      get { return positionSellingPriceTypeId; }
      set { Set(ref positionSellingPriceTypeId, value, nameof(PositionSellingPriceTypeId)); }
    }

    public int? DocumentSellingPriceTypeId => MasterViewModel?.SellingPriceTypeId;

    public decimal Price
    {
      get { return price; }
      set
      {
        if (Set(ref price, value, nameof(Price)) && ValidateOnPriceChange())
        {
          discountAmount = priceListPrice - price;
          isCustomDiscount = true;
          RecalculateRow(true, false, true);
        }
      }
    }

    public decimal DiscountPercent
    {
      get { return discountPercent; }
      set
      {
        if (Set(ref discountPercent, value, nameof(DiscountPercent)))
        {
          discountAmount = Math.Round(priceListPrice * value / 100, 2);
          isCustomDiscount = true;
          RecalculateRow(true, false, true);
        }
      }
    }

    public decimal DiscountAmount
    {
      get { return discountAmount; }
      set
      {
        if (Set(ref discountAmount, value, nameof(DiscountAmount)))
        {
          isCustomDiscount = true;
          RecalculateRow(true, false, true);
        }
      }
    }

    public decimal PriceListPrice => priceListPrice;

    public decimal StartPrice { get; set; }

    public int? VatRateId
    {
      get { return vatRateId; }
      set
      {
        if (Set(ref vatRateId, value, nameof(VatRateId)))
        {
          RecalculateRow(true, false, true);
        }
      }
    }

    public bool IsReverseCharge
    {
      get { return isReverseCharge; }
      set { Set(ref isReverseCharge, value, nameof(IsReverseCharge)); }
    }

    public DocumentProductInfo ProductInfo => productInfo;

    public decimal ConversionFactor { get; set; } = 1m;

    public decimal ValueNet => valueNet;

    public decimal ValueVat => valueVat;

    public decimal ValueGross => valueGross;

    public decimal ValueBeforDiscount => valueBeforDiscount;

    public decimal ValueAfterDiscount => valueAfterDiscount;

    public Dictionary<string, object> DynamicFields { get; set; } = new Dictionary<string, object>();

    public Dictionary<string, object> ExtraData { get; set; } = new Dictionary<string, object>();

    /// <summary>Cena sprzedaży niższa od ceny bazowej (zakupu) produktu w tym samym rodzaju ceny.</summary>
    public bool IsPriceSmallerThanBasePrice
    {
      get
      {
        if (productInfo == null || productInfo.BasePrice == 0)
        {
          return false;
        }

        var netPrice = MasterViewModel?.IsGross == true ? price / (1 + VatRate()) : price;
        var rate = MasterViewModel?.CurrencyRate ?? 1;
        return netPrice * (string.IsNullOrEmpty(MasterViewModel?.Currency) ? 1 : rate) < productInfo.BasePrice;
      }
    }

    /// <summary>Przelicza pozycję wg <see cref="Calculation"/>: przelicznik jednostki, cena cennikowa, rabat, wartości netto, VAT i brutto.</summary>
    public void RecalculateRow(bool withRaisePostionRecalculated, bool recalculateConversionFactor, bool currencyUpToDate)
    {
      if (recalculateConversionFactor)
      {
        ConversionFactor = productInfo?.GetUoMConversionFactor(unitOfMeasurement) ?? 1m;
      }

      ApplyZeroVatRate();
      var vat = VatRate();
      switch (Calculation)
      {
        case RecalculateVariant.Brutto2Netto:
          var factor = MasterViewModel?.IsGross == true ? 1 + vat : 1 / (1 + vat);
          priceListPrice = Math.Round(priceListPrice * factor, 2);
          discountAmount = Math.Round(discountAmount * factor, 2);
          break;
        case RecalculateVariant.PercentDiscountPosition:
        case RecalculateVariant.PercentDiscountHeader:
          break;
        default:
          RefreshPriceListPrice();
          break;
      }

      price = priceListPrice - discountAmount;
      discountPercent = priceListPrice == 0 ? 0 : Math.Round(discountAmount / priceListPrice * 100, 2);
      valueBeforDiscount = Math.Round(priceListPrice * quantity, 2);
      valueAfterDiscount = Math.Round(price * quantity, 2);
      if (MasterViewModel?.IsGross == true)
      {
        valueGross = valueAfterDiscount;
        valueVat = Math.Round(valueGross * vat / (1 + vat), 2);
        valueNet = valueGross - valueVat;
      }
      else
      {
        valueNet = valueAfterDiscount;
        valueVat = Math.Round(valueNet * vat, 2);
        valueGross = valueNet + valueVat;
      }

      foreach (var name in new[] { nameof(Price), nameof(PriceListPrice), nameof(DiscountAmount), nameof(DiscountPercent), nameof(VatRateId), nameof(ValueBeforDiscount), nameof(ValueAfterDiscount), nameof(ValueNet), nameof(ValueVat), nameof(ValueGross) })
      {
        OnPropertyChanged(name);
      }

      if (withRaisePostionRecalculated)
      {
        PostionRecalculated?.Invoke();
      }
    }

    /// <summary>Usuwa rabat wpisany ręcznie (przy przeliczeniu obowiązuje rabat kontrahenta).</summary>
    public void ClearCustomDiscount()
    {
      isCustomDiscount = false;
      discountAmount = 0;
    }

    public void RaiseSellingPriceTypeChanged()
    {
      OnPropertyChanged(nameof(DocumentSellingPriceTypeId));
    }

    public void CollectData(T dto)
    {
      OnCollectData(dto);
    }

    public void Validate(IErrorInfoAppender errorInfoAppender)
    {
      OnValidate(errorInfoAppender);
    }

    public virtual void UpdateVatRegister(int oldVatRateId, int newVatRateId)
    {
    }

    public virtual void SetDocumentBaseType(PositionRecalculationRequest request)
    {
    }

    public virtual bool ValidateOnPriceChange() => true;

    protected virtual void OnCollectData(T dto)
    {
    }

    protected virtual void OnValidate(IErrorInfoAppender errorInfoAppender)
    {
      if (productId == null && string.IsNullOrWhiteSpace(productDescription))
      {
        errorInfoAppender.UpdatePropertyError(nameof(ProductDescription), "Nie podano nazwy pozycji.");
      }

      if (quantity <= 0)
      {
        errorInfoAppender.UpdatePropertyError(nameof(Quantity), "Ilość musi być większa od zera.");
      }
    }

    private void RefreshPriceListPrice()
    {
      if (productId == null || TalsazoDocumentCalculator == null || MasterViewModel == null)
      {
        return;
      }

      var contractors = MasterViewModel.ContractorData;
      var request = new PositionRecalculationRequest
      {
        ProductId = productId.Value,
        SellingPriceTypeId = positionSellingPriceTypeId ?? MasterViewModel.SellingPriceTypeId,
        IsGross = MasterViewModel.IsGross ?? true,
        ContractorId = WorkParametersRepository?.ContractorPrices() == false ? contractors?.ReceiverId : contractors?.ContractorId,
        Currency = MasterViewModel.Currency,
        CurrencyRate = MasterViewModel.CurrencyRate ?? 1,
        Date = MasterViewModel.IssueDate,
        VatRateId = vatRateId ?? 0
      };
      SetDocumentBaseType(request);
      var result = TalsazoDocumentCalculator.GetPositionPrice(request);
      priceListPrice = Math.Round(result.PriceListPrice * ConversionFactor, 2);
      StartPrice = priceListPrice;
      if (!isCustomDiscount || Calculation == RecalculateVariant.ContractorChanged)
      {
        isCustomDiscount = false;
        discountAmount = Math.Round(priceListPrice * result.ContractorDiscountPercent / 100, 2);
      }
    }

    private void ApplyZeroVatRate()
    {
      var zeroRate = VatRatesRepository?.GetAll(null).FirstOrDefault(x => x.Value == 0);
      if (MasterViewModel?.ZeroVatRate == true && zeroRate != null && vatRateId != zeroRate.Id)
      {
        vatRateIdBeforeZeroVat = vatRateId;
        vatRateId = zeroRate.Id;
      }
      else if (MasterViewModel?.ZeroVatRate == false && vatRateIdBeforeZeroVat != null)
      {
        vatRateId = vatRateIdBeforeZeroVat;
        vatRateIdBeforeZeroVat = null;
      }
    }

    private decimal VatRate()
    {
      return vatRateId == null || VatRatesRepository == null ? 0 : (decimal)(VatRatesRepository.GetById(vatRateId.Value)?.Value ?? 0);
    }

    private bool Set<TValue>(ref TValue field, TValue value, string name)
    {
      if (EqualityComparer<TValue>.Default.Equals(field, value))
      {
        return false;
      }

      field = value;
      OnPropertyChanged(name);
      return true;
    }
  }
}

namespace PrilaDex.Handel.ApplicationLayer.ViewModels.Documents
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Collections.Specialized;
  using System.Linq;
  using System.Windows.Input;
  using PrilaDex.Common.Interfaces.Validation;
  using PrilaDex.Common.Wpf.Validation.ErrorInformation;
  using PrilaDex.Forte.Handel.Sale.ViewModels.Common.Details;
  using PrilaDex.Handel.ApplicationLayer.ViewModels;
  using PrilaDex.Handel.Core.Interfaces.Repositories.Products;
  using PrilaDex.Handel.Interfaces.DBO.Documents;
  using PrilaDex.Handel.Interfaces.DTO.Documents;
  using PrilaDex.Handel.Interfaces.Services;
  using PrilaDex.Handel.Interfaces.ViewModels.Documents;
  using PrilaDex.Handel.Interfaces.ViewModels.Sales;
  using Prism.Commands;
  using Unity;

  /// <summary>Pozycje dokumentu sprzedaży.</summary>
  public abstract partial class DocumentPositionsViewModel<T, TPosition> : DocumentChildViewModel<T>
    where T : IDocumentDTO
    where TPosition : CommonSalePositionViewModel<T>
  {
    protected DelegateCommand removeSelectedPositionsCommand;
    private ObservableCollection<TPosition> positions = new ObservableCollection<TPosition>();

    protected DocumentPositionsViewModel()
    {
      removeSelectedPositionsCommand = new DelegateCommand(RemoveSelectedPositions, CanExecuteRemoveSelectedPositionCommand);
      AddPositionCommand = new DelegateCommand(() => Positions.Add(CreatePositionViewModel()));
      positions.CollectionChanged += OnPositionsChanged;
      SelectedPositions.CollectionChanged += (s, e) => removeSelectedPositionsCommand.RaiseCanExecuteChanged();
    }

    [Dependency]
    public IDocumentPositionPermissionsProvider DocumentPositionPermissionsProvider { get; set; }

    [Dependency]
    public IUoMRepository UoMRepository { get; set; }

    public ICommonSaleMasterViewModel<T> MasterViewModel { get; private set; }

    public ICommand RemoveSelectedPositionsCommand => removeSelectedPositionsCommand;

    public ICommand AddPositionCommand { get; }

    public ObservableCollection<TPosition> SelectedPositions { get; } = new ObservableCollection<TPosition>();

    public virtual Guid? PositionsAdditionalFieldsClasificationGuid => null;

    public ObservableCollection<TPosition> Positions
    {
      get { return positions; }
      set
      {
        positions.CollectionChanged -= OnPositionsChanged;
        positions = value ?? new ObservableCollection<TPosition>();
        positions.CollectionChanged += OnPositionsChanged;
        SelectedPositions.Clear();
        OnPropertyChanged(nameof(Positions));
      }
    }

    public virtual void InitializePosition(TPosition positionViewModel)
    {
      positionViewModel.MasterViewModel = MasterViewModel;
      positionViewModel.PropertyChanged -= OnPositionPropertyChanged;
      positionViewModel.PropertyChanged += OnPositionPropertyChanged;
    }

    /// <summary>Produkt zapisany w formatce towaru otwartej z dokumentu.</summary>
    public void ProductSavedByLinkClient(DocumentProductInfoDBO productDto)
    {
      OnProductSavedByLinkClient(productDto);
    }

    public override void NewDocument(NewDocumentParameters parameters)
    {
      Positions = new ObservableCollection<TPosition>();
      base.NewDocument(parameters);
    }

    public override void CollectData(T dto)
    {
      foreach (var position in Positions)
      {
        position.CollectData(dto);
      }
    }

    public override void Validate(ValidationResult result)
    {
      foreach (var position in Positions)
      {
        var appender = new ErrorInfoAppender();
        position.Validate(appender);
        foreach (var item in appender.Items)
        {
          (item.Severity == ErrorSeverity.Error ? result.Errors : result.Warnings).Add(string.Format("Pozycja {0}: {1}", position.OrdinalNumber, item.Message));
        }
      }
    }

    protected override void OnInitialize(IDocumentBaseViewModel<T> masterViewModel)
    {
      MasterViewModel = masterViewModel as ICommonSaleMasterViewModel<T>;
    }

    protected void AssignAdditionalValuesToPosition(Dictionary<string, object> dynamicFields, TPosition positionViewModel)
    {
      positionViewModel.DynamicFields = new Dictionary<string, object>(dynamicFields ?? new Dictionary<string, object>());
    }

    protected virtual void OnProductSavedByLinkClient(DocumentProductInfoDBO productDto)
    {
    }

    protected virtual void RecalculateVatHeaderInfo()
    {
    }

    protected abstract TPosition CreatePositionViewModel();

    protected virtual bool CanExecuteRemoveSelectedPositionCommand()
    {
      return SelectedPositions.Any();
    }

    protected virtual void OnPositionsRemoved(List<TPosition> removedPositions)
    {
      MarkDirty();
    }

    private void RemoveSelectedPositions()
    {
      var removed = SelectedPositions.ToList();
      removed.ForEach(x => Positions.Remove(x));
      OnPositionsRemoved(removed);
    }

    private void OnPositionsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      foreach (TPosition position in e.NewItems ?? new List<TPosition>())
      {
        if (position.MasterViewModel == null)
        {
          InitializePosition(position);
        }
      }

      foreach (TPosition position in e.OldItems ?? new List<TPosition>())
      {
        SelectedPositions.Remove(position);
      }

      var number = 1;
      foreach (var position in Positions)
      {
        position.OrdinalNumber = number++;
      }

      MarkDirty();
    }

    private void OnPositionPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      MarkDirty();
    }
  }
}
