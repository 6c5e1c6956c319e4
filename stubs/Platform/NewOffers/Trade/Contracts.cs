// Stand-in for the trade platform's document contracts that the CRM's new-style offer documents (005) implement or call
// (PrilaDex.Handel.Interfaces.*, PrilaDex.Handel.ApplicationLayer.Interfaces): document and position DTOs, the master and
// child view model contracts, contractor data of a document, recalculation context and VAT calculation requests.
namespace PrilaDex.Handel.Core.Constants
{
  /// <summary>Tabele dokumentów (identyfikatory tabel notatek, załączników i powiązań).</summary>
  public enum Tables
  {
    DokumentyOferta = 667
  }
}

namespace PrilaDex.Handel.Interfaces.DTO.Documents
{
  using System.Collections.Generic;

  /// <summary>Dane dokumentu wspólne dla podrzędnych modeli widoku (kontrahent, odbiorca, notatka, pola dodatkowe).</summary>
  public partial interface IDocumentDTO
  {
    int Id { get; set; }
    int? ContractorId { get; set; }
    int? ReceiverId { get; set; }
    string ContractorName { get; set; }
    string ReceiverName { get; set; }
    bool IsIncidentalContractor { get; set; }
    bool IsIncidentalReceiver { get; set; }
    string NoticeText { get; set; }
    Dictionary<string, object> DynamicFields { get; set; }
  }
}

namespace PrilaDex.Handel.Interfaces.DTO.Products
{
  using System.Collections.Generic;

  /// <summary>Dane produktu pozycji dokumentu.</summary>
  public partial class DocumentProductInfo
  {
    public int Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string DefaultUoM { get; set; }
    public int VatRateId { get; set; }
    public bool IsReverseCharge { get; set; }
    public decimal BasePrice { get; set; }
    public Dictionary<string, decimal> UnitConversions { get; set; } = new Dictionary<string, decimal>();

    /// <summary>Przelicznik jednostki na jednostkę podstawową produktu (1 dla podstawowej i nieznanej).</summary>
    public decimal GetUoMConversionFactor(string unitOfMeasurement)
    {
      return unitOfMeasurement != null && UnitConversions.TryGetValue(unitOfMeasurement, out var factor) ? factor : 1m;
    }
  }
}

namespace PrilaDex.Handel.Interfaces.DBO.Documents
{
  /// <summary>Produkt zapisany w programie (formatka towaru otwarta z dokumentu).</summary>
  public partial class DocumentProductInfoDBO
  {
    public int Id { get; set; }
    public string Name { get; set; }
    public string DefaultUoM { get; set; }
    public int? VatRateId { get; set; }
    public bool IsReverseCharge { get; set; }
  }
}

namespace PrilaDex.Handel.Interfaces.DTO.Positions
{
  using System.Collections.Generic;
  using PrilaDex.Handel.Interfaces.DTO.Products;

  /// <summary>Pozycja dokumentu sprzedaży.</summary>
  public partial interface ISalePositionDTO
  {
    int? Id { get; set; }
    int OrdinalNumber { get; set; }
    int? ProductId { get; set; }
    string ProductCode { get; set; }
    string ProductDescription { get; set; }
    string UnitOfMeasurement { get; set; }
    decimal Quantity { get; set; }
    int? PriceTypeId { get; set; }
    decimal Price { get; set; }
    decimal DiscountPercent { get; set; }
    decimal DiscountAmountInCurrency { get; set; }
    decimal ValueNet { get; set; }
    decimal ValueVat { get; set; }
    decimal ValueGross { get; set; }
    decimal PriceListPriceInCurrency { get; set; }
    int? VatRateId { get; set; }
    bool ReverseCharge { get; set; }
    DocumentProductInfo Product { get; set; }
    Dictionary<string, object> DynamicFields { get; set; }
  }
}

namespace PrilaDex.Handel.Interfaces.DTO.Pricings
{
  using System;
  using PrilaDex.HandelBusinessLayer.Enums;

  /// <summary>Żądanie ceny pozycji: produkt, typ i rodzaj ceny, kontrahent, waluta, data.</summary>
  public partial class PositionRecalculationRequest
  {
    public int ProductId { get; set; }
    public int? SellingPriceTypeId { get; set; }
    public bool IsGross { get; set; }
    public int? ContractorId { get; set; }
    public string Currency { get; set; }
    public decimal CurrencyRate { get; set; }
    public DateTime? Date { get; set; }
    public int VatRateId { get; set; }
    public DocumentBaseTypeEnum DocumentBaseType { get; set; }
  }

  /// <summary>Cena cennikowa pozycji (w walucie dokumentu) i rabat kontrahenta w procentach.</summary>
  public partial class PositionPrice
  {
    public decimal PriceListPrice { get; set; }
    public decimal ContractorDiscountPercent { get; set; }
    public bool IsIndividualPrice { get; set; }
  }
}

namespace PrilaDex.Handel.Interfaces.DTO.VAT
{
  using System.Collections.Generic;

  public partial class VatCalculationRequestPosition
  {
    public int VatRateId { get; set; }
    public decimal Value { get; set; }
  }

  /// <summary>
  /// Podsumowanie VAT dokumentu. Wartości pozycji są brutto (IsGross) albo netto; SumOfPositionsCalculationMethod: VAT jako
  /// suma VAT pozycji, inaczej VAT od sumy wartości w każdej stawce.
  /// </summary>
  public partial class VatCalculationRequest
  {
    public bool IsGross { get; set; }
    public decimal CurrencyRate { get; set; } = 1;
    public bool SumOfPositionsCalculationMethod { get; set; }
    public List<VatCalculationRequestPosition> Positions { get; set; } = new List<VatCalculationRequestPosition>();
  }

  public partial class VatCalculationResult
  {
    public decimal VatValue { get; set; }
    public decimal ValueGross { get; set; }
    public decimal ValueNet { get; set; }
    public decimal VatValuePLN { get; set; }
  }
}

namespace PrilaDex.Handel.Interfaces.DTO.Contractors
{
  using PrilaDex.HandelBusinessLayer.Enums;

  /// <summary>Dane kontrahenta (odbiorcy) dokumentu: warunki sprzedaży i płatności.</summary>
  public partial interface IDocumentContractorInfoDTO
  {
    int Id { get; }
    string Name { get; }
    string Nip { get; }
    string ContactPerson { get; }
    PriceKind PriceKind { get; }
    int? PriceTypeId { get; }
    bool CanNegotiatePrice { get; }
    int? PaymentRegistryId { get; }
    int? PaymentFormId { get; }
    double Discount { get; }
  }

  public partial class DocumentContractorInfoDTO : IDocumentContractorInfoDTO
  {
    public int Id { get; set; }
    public string Name { get; set; }
    public string Nip { get; set; }
    public string ContactPerson { get; set; }
    public PriceKind PriceKind { get; set; }
    public int? PriceTypeId { get; set; }
    public bool CanNegotiatePrice { get; set; }
    public int? PaymentRegistryId { get; set; }
    public int? PaymentFormId { get; set; }
    public double Discount { get; set; }
  }

  public partial class ContractorChangedEventArgs
  {
    public ContractorChangedEventArgs(IDocumentContractorInfoDTO oldContractorInfo, IDocumentContractorInfoDTO newContractorInfo)
    {
      OldContractorInfo = oldContractorInfo;
      NewContractorInfo = newContractorInfo;
    }

    public IDocumentContractorInfoDTO OldContractorInfo { get; }
    public IDocumentContractorInfoDTO NewContractorInfo { get; }
  }

  public partial class ReceiverChangedEventArgs
  {
    public ReceiverChangedEventArgs(IDocumentContractorInfoDTO oldReceiverInfo, IDocumentContractorInfoDTO newReceiverInfo, bool isReceiverCopiedFromContractor)
    {
      OldReceiverInfo = oldReceiverInfo;
      NewReceiverInfo = newReceiverInfo;
      IsReceiverCopiedFromContractor = isReceiverCopiedFromContractor;
    }

    public IDocumentContractorInfoDTO OldReceiverInfo { get; }
    public IDocumentContractorInfoDTO NewReceiverInfo { get; }
    public bool IsReceiverCopiedFromContractor { get; }
  }
}

namespace PrilaDex.Handel.Interfaces.ViewModels.Documents
{
  using System;
  using System.ComponentModel;
  using PrilaDex.Common.Interfaces;
  using PrilaDex.Common.Interfaces.Validation;
  using PrilaDex.Handel.Interfaces.DTO.Documents;

  public partial class NewDocumentParameters
  {
    public int? KindId { get; set; }
  }

  /// <summary>Formatka dokumentu widziana przez jej podrzędne modele widoku.</summary>
  public partial interface IDocumentBaseViewModel<T> : INotifyPropertyChanged where T : IDocumentDTO
  {
    int? Id { get; }
    bool IsReadOnly { get; }
    bool IsDirty { get; set; }
    bool IsIssued { get; }
    bool IsGoingIssue { get; }
    bool IsLoadingData { get; }
    IShowMessage ShowMessageService { get; }
  }

  /// <summary>Podrzędny model widoku formatki (zakładka, pozycje): nowy dokument, odczyt, zbieranie danych, walidacja.</summary>
  public partial interface IDocumentChildViewModel<T> where T : IDocumentDTO
  {
    bool IsDirty { get; set; }
    event EventHandler<bool> IsDirtyChanged;
    void Initialize(IDocumentBaseViewModel<T> masterViewModel);
    void NewDocument(NewDocumentParameters parameters);
    void LoadData(T dto);
    void CollectData(T dto);
    void Validate(ValidationResult result);
  }
}

namespace PrilaDex.Handel.Interfaces.ViewModels
{
  using System;
  using System.Collections.Generic;
  using PrilaDex.Handel.Interfaces.DTO.Contractors;
  using PrilaDex.Handel.Interfaces.DTO.Documents;
  using PrilaDex.Handel.Interfaces.ViewModels.Documents;

  public partial interface IDocumentContractorAndDeliveryDataViewModel<T> : IDocumentChildViewModel<T> where T : IDocumentDTO
  {
    int? ContractorId { get; set; }
    int? ReceiverId { get; set; }
    bool IsIncidentalContractor { get; set; }
    bool IsIncidentalReceiver { get; set; }
    string ContractorName { get; set; }
    string ReceiverName { get; set; }
    IDocumentContractorInfoDTO CurrentContractorInfo { get; }
    IDocumentContractorInfoDTO CurrentReceiverInfo { get; }
    Action<IDocumentContractorInfoDTO> AssignAdditionalDataFromContractor { get; set; }
    bool ContractorIsMandatory { get; set; }
    event Action<ContractorChangedEventArgs> ContractorChanged;
    event Action<ContractorChangedEventArgs> ContractorDataChanged;
    event Action<ReceiverChangedEventArgs> ReceiverChanged;
    void ClearContractorData();
    void ClearReceiverData();
  }

  public partial interface IDocumentAdditionalFieldsViewModel<T> : IDocumentChildViewModel<T> where T : IDocumentDTO
  {
    Dictionary<string, object> Values { get; }
  }

  /// <summary>Sposób liczenia VAT dokumentu: 0 od sumy wartości w stawce, 1 jako suma VAT pozycji.</summary>
  public partial interface IVatRatesViewModel
  {
    int CalculateVatMethod { get; set; }
  }

  public partial interface ISetDocumentDiscountViewModel
  {
    bool GetPositionsDiscountParam(out decimal maxDiscount, out string discountCurrency, out decimal discount);
    bool VerifyDiscountValue(decimal discount, bool isPercentageDiscount, out string messageError);
    void SetPositionsDiscount(decimal discount, bool discountPercent);
  }

  public partial interface ISelectedItemsTracking<T>
  {
    object GetCurrentItemId();
    IEnumerable<T> GetSelectedItems();
  }

  public partial interface ILayoutDropDownCompatibable
  {
    List<object> ContextMenuItems { get; }
  }
}

namespace PrilaDex.Handel.Interfaces.ViewModels.Sales
{
  using System;
  using PrilaDex.Handel.Interfaces.DTO.Documents;
  using PrilaDex.Handel.Interfaces.ViewModels;
  using PrilaDex.Handel.Interfaces.ViewModels.Documents;

  public delegate void SellingPriceTypeChanged(int oldSellingPriceTypeId, int newSellingPriceTypeId);

  public delegate void PriceKindChanged(bool isGross);

  public delegate void CurrencyChanged(string oldCurrency, string newCurrency);

  public delegate void CurrencyRateChanged(decimal? oldCurrencyRate, decimal? newCurrencyRate);

  public delegate void DepartmentChanged(int oldDepartmentId, int newDepartmentId);

  public delegate void ZeroVatRateChanged(bool isZeroVatRate);

  /// <summary>Formatka dokumentu sprzedaży widziana przez pozycje: warunki liczenia cen.</summary>
  public partial interface ICommonSaleMasterViewModel<T> : IDocumentBaseViewModel<T> where T : IDocumentDTO
  {
    IDocumentContractorAndDeliveryDataViewModel<T> ContractorData { get; }
    bool? IsGross { get; }
    int? SellingPriceTypeId { get; }
    string Currency { get; }
    decimal? CurrencyRate { get; }
    bool ZeroVatRate { get; }
    int DepartmentId { get; }
    DateTime? IssueDate { get; }
  }
}

namespace PrilaDex.Handel.ApplicationLayer.Interfaces
{
  using System;
  using System.Collections.ObjectModel;
  using PrilaDex.Handel.BusinessLayer.Enums;

  /// <summary>Stan dokumentu, od którego zależy, czy po zmianie nagłówka przeliczyć pozycje.</summary>
  public partial interface IPositionRecalculationContext<TPosition>
  {
    bool IsIncidentalContractor { get; }
    bool IsIncidentalDelivery { get; }
    DateTime? IssueDate { get; }
    DateTime? SaleDate { get; }
    decimal? CurrencyRate { get; }
    int? SellingPriceTypeId { get; set; }
    bool? IsGross { get; set; }
    int? ContractorId { get; }
    int? ReceiverId { get; }
    int DepartmentId { get; }
    bool IsCurrencyDocument { get; }
    string Currency { get; }
    ObservableCollection<TPosition> Positions { get; }
  }

  public partial interface IPositionRecalculationChooser<TPosition>
  {
    bool ShouldRecalculateArticlePositions(RecalculateContext context, IPositionRecalculationContext<TPosition> recalculationContext);
  }
}
