// Stand-in for the trade platform's services that the CRM's new-style offer documents (005) call: the document
// calculator (position prices from the price lists, VAT summary), the recalculation chooser, the TALSAZO interop
// services (context, currency rates, order factory, navigator, amount in words; the context and the navigator serve the
// purchase module (007) too) and the document services (related documents, discounts, units, position permissions; the
// notes are stubs/Platform.Dal/Offers'). They compute from their input over the in-memory unit of work; the navigator's
// dialogs (product picker, contractor form) and the Handel forms are the host's: it hands in what the user chose and
// keeps and prints each opened form.
namespace PrilaDex.Handel.Interfaces.TalsazoInterop
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.Handel.BusinessLayer.Entities;
  using PrilaDex.Handel.Core.Constants;
  using PrilaDex.Handel.Interfaces.DTO.Pricings;
  using PrilaDex.Handel.Interfaces.DTO.Products;
  using PrilaDex.Handel.Interfaces.DTO.VAT;
  using PrilaDex.HandelBusinessLayer.Entities;
  using PrilaDex.Users.Interfaces.Services;

  public partial interface ITalsazoDocumentCalculator
  {
    VatCalculationResult CalculateVate(VatCalculationRequest request);

    PositionPrice GetPositionPrice(PositionRecalculationRequest request);

    DocumentProductInfo GetProductInfo(int productId);
  }

  public partial class TalsazoDocumentCalculator : ITalsazoDocumentCalculator
  {
    public VatCalculationResult CalculateVate(VatCalculationRequest request)
    {
      var result = new VatCalculationResult();
      using (var ctxt = new WorkingContext())
      {
        var rates = ctxt.DbContext.Set<VatRate>().ToDictionary(x => x.Id, x => (decimal)x.Value);
        foreach (var group in request.Positions.GroupBy(x => x.VatRateId))
        {
          var rate = rates.TryGetValue(group.Key, out var found) ? found : 0m;
          var vat = request.SumOfPositionsCalculationMethod
            ? group.Sum(x => Vat(x.Value, rate, request.IsGross))
            : Vat(group.Sum(x => x.Value), rate, request.IsGross);
          var sum = group.Sum(x => x.Value);
          result.VatValue += vat;
          result.ValueNet += request.IsGross ? sum - vat : sum;
          result.ValueGross += request.IsGross ? sum : sum + vat;
        }
      }

      result.VatValuePLN = Math.Round(result.VatValue * request.CurrencyRate, 2);
      return result;
    }

    public PositionPrice GetPositionPrice(PositionRecalculationRequest request)
    {
      using (var ctxt = new WorkingContext())
      {
        var db = ctxt.DbContext;
        var rate = (decimal)(db.Set<VatRate>().SingleOrDefault(x => x.Id == request.VatRateId)?.Value ?? 0);
        var result = new PositionPrice();
        var individual = request.ContractorId == null ? null : db.Set<PrilaDex.Handel.BusinessLayer.Entities.Pricing.IndividualSellingPrice>()
          .FirstOrDefault(x => x.ContractorId == request.ContractorId && x.ProductId == request.ProductId && x.IsActive);
        decimal net, gross;
        if (individual != null)
        {
          net = individual.Net;
          gross = Math.Round(net * (1 + rate), 2);
          result.IsIndividualPrice = true;
        }
        else
        {
          var price = db.Set<ProductSellingPrice>().FirstOrDefault(x => x.ProductId == request.ProductId && x.SellingPriceTypeId == request.SellingPriceTypeId);
          net = price?.Net ?? 0;
          gross = price?.Gross ?? 0;
        }

        var value = request.IsGross ? gross : net;
        if (!string.IsNullOrEmpty(request.Currency) && request.CurrencyRate > 0)
        {
          value = Math.Round(value / request.CurrencyRate, 2);
        }

        result.PriceListPrice = value;
        var contractor = request.ContractorId == null ? null : db.Set<Contractor>().SingleOrDefault(x => x.Id == request.ContractorId);
        result.ContractorDiscountPercent = individual == null ? (decimal)(contractor?.Discount ?? 0) : 0;
        return result;
      }
    }

    public DocumentProductInfo GetProductInfo(int productId)
    {
      using (var ctxt = new WorkingContext())
      {
        var product = ctxt.DbContext.Set<ProductsShort>().SingleOrDefault(x => x.Id == productId);
        return product == null ? null : new DocumentProductInfo
        {
          Id = product.Id,
          Code = product.Code,
          Name = product.Name,
          DefaultUoM = product.UnitOfMeasurement,
          VatRateId = product.VatRateId,
          IsReverseCharge = product.IsReverseCharge,
          BasePrice = product.BasePrice,
          UnitConversions = ctxt.DbContext.Set<ProductUnitConversion>().Where(x => x.ProductId == productId).ToDictionary(x => x.UnitOfMeasurement, x => x.Factor)
        };
      }
    }

    private static decimal Vat(decimal value, decimal rate, bool isGross)
    {
      return Math.Round(isGross ? value * rate / (1 + rate) : value * rate, 2);
    }
  }

  /// <summary>Kontekst pracy użytkownika w programie handlowym: wybrany dział, domyślny rejestr i forma płatności.</summary>
  public partial interface ITalsazoContextManager
  {
    int GetSelectedDepartment();

    int GetDefaultPaymentRegistryForCurrentUser();

    int GetDefaultPaymentFormForCurrentUser();
  }

  /// <summary>Ustawienia pracy użytkownika (dział, rejestr i forma płatności).</summary>
  public partial class UserWorkContext
  {
    public int UserId { get; set; }
    public int DepartmentId { get; set; }
    public int PaymentRegistryId { get; set; }
    public int PaymentFormId { get; set; }
  }

  public partial class TalsazoContextManager : ITalsazoContextManager
  {
    private readonly ILoginService loginService;

    public TalsazoContextManager(ILoginService loginService)
    {
      this.loginService = loginService;
    }

    /// <summary>Dział z ustawień pracy użytkownika, a bez nich dział zalogowanego użytkownika.</summary>
    public int GetSelectedDepartment() => Current()?.DepartmentId ?? loginService.CurrentUser?.Department ?? 0;

    public int GetDefaultPaymentRegistryForCurrentUser() => Current()?.PaymentRegistryId ?? 0;

    public int GetDefaultPaymentFormForCurrentUser() => Current()?.PaymentFormId ?? 0;

    private UserWorkContext Current()
    {
      using (var ctxt = new WorkingContext())
      {
        var user = loginService.CurrentUser;
        return user == null ? null : ctxt.DbContext.Set<UserWorkContext>().SingleOrDefault(x => x.UserId == user.Id);
      }
    }
  }

  /// <summary>Kurs waluty z tabeli kursów (kurs z dnia, bez przelicznika).</summary>
  public partial class CurrencyRateEntry
  {
    public string Currency { get; set; }
    public DateTime Date { get; set; }
    public double Rate { get; set; }
  }

  public partial interface ITalsazoCurrencyManager
  {
    double GetCurrencyRateWithoutFactorForDate(string currency, bool sale, DateTime date);

    double GetCurrencyRateWithoutFactorForDateForceDialog(string currency, bool sale, DateTime date);
  }

  public partial class TalsazoCurrencyManager : ITalsazoCurrencyManager
  {
    /// <summary>Ostatni kurs waluty z dnia poprzedzającego datę (0 gdy brak kursu).</summary>
    public double GetCurrencyRateWithoutFactorForDate(string currency, bool sale, DateTime date)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<CurrencyRateEntry>().Where(x => x.Currency == currency && x.Date.Date < date.Date)
          .OrderByDescending(x => x.Date).Select(x => x.Rate).FirstOrDefault();
      }
    }

    public double GetCurrencyRateWithoutFactorForDateForceDialog(string currency, bool sale, DateTime date)
    {
      return GetCurrencyRateWithoutFactorForDate(currency, sale, date);
    }
  }

  public partial interface ITalsazoOrderFactory
  {
    /// <summary>0: oferty nie można edytować (wygenerowano z niej zamówienie), 1: można.</summary>
    int CanEditOffer(int offerId);
  }

  public partial class TalsazoOrderFactory : ITalsazoOrderFactory
  {
    public int CanEditOffer(int offerId)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<RelatedDocument>().Any(x => x.TableId == (int)Tables.DokumentyOferta && x.DocumentId == offerId) ? 0 : 1;
      }
    }
  }

  /// <summary>Produkty wybrane przez użytkownika w oknie wyboru.</summary>
  public partial class ChosenProducts
  {
    public List<int> Items { get; set; } = new List<int>();
  }

  public enum DocumentEkranSkad
  {
    EkranZakup = 2
  }

  public partial interface ITalsazoNavigator
  {
    void OpenDocumentAttribution(int documentId, int ekranSkad);

    void OpenPurchaseDocumentsKind(int kindId);

    void NewPurchaseDocumentsKind();

    void OpenPurchaseDocument(int documentId);

    void ChooseProducts(object linkClient, Action<ChosenProducts> onChosen);

    void ShowContractor(int? contractorId);

    void AddContractor(object linkClient, Action<int> onAdded);

    bool CanEditVatRate();

    bool CanEditUnitsOfMeasurements();
  }

  /// <summary>
  /// Okna programu handlowego (Talsazo) otwierane z dokumentu. Okna są widokami hosta: każde otwarcie formularza jest
  /// zapisane i wypisane, a wybór produktów i nowy kontrahent to to, co host (użytkownik) wskazał w
  /// <see cref="NextChosenProducts"/> / <see cref="NextAddedContractorId"/>.
  /// </summary>
  public partial class TalsazoNavigator : ITalsazoNavigator
  {
    public const string EditVatRateOperation = "{'Lorvomex':'0','LorvomexERP':'TALSAZO_ZMIANA_VAT_POZYCJI'}";
    public const string EditUnitOperation = "{'Lorvomex':'0','LorvomexERP':'TALSAZO_ZMIANA_JM_POZYCJI'}";
    private readonly IPermissionsManager permissionsManager;

    public TalsazoNavigator(IPermissionsManager permissionsManager)
    {
      this.permissionsManager = permissionsManager;
    }

    public ChosenProducts NextChosenProducts { get; set; }

    public int? NextAddedContractorId { get; set; }

    public List<int?> ShownContractors { get; } = new List<int?>();

    public List<string> Opened { get; } = new List<string>();

    public void OpenDocumentAttribution(int documentId, int ekranSkad)
    {
      Open("Dekretacje dokumentu " + documentId + " (ekran " + ekranSkad + ")");
    }

    public void OpenPurchaseDocumentsKind(int kindId)
    {
      Open("Rodzaj dokumentów zakupu " + kindId);
    }

    public void NewPurchaseDocumentsKind()
    {
      Open("Nowy rodzaj dokumentów zakupu");
    }

    public void OpenPurchaseDocument(int documentId)
    {
      Open("Dokument zakupu " + documentId);
    }

    private void Open(string form)
    {
      Opened.Add(form);
      Console.WriteLine("  Talsazo: " + form);
    }

    public void ChooseProducts(object linkClient, Action<ChosenProducts> onChosen)
    {
      var chosen = NextChosenProducts;
      NextChosenProducts = null;
      onChosen(chosen);
    }

    public void ShowContractor(int? contractorId)
    {
      ShownContractors.Add(contractorId);
    }

    public void AddContractor(object linkClient, Action<int> onAdded)
    {
      if (NextAddedContractorId.HasValue)
      {
        onAdded(NextAddedContractorId.Value);
        NextAddedContractorId = null;
      }
    }

    public bool CanEditVatRate() => permissionsManager.VerifyAccess(new[] { EditVatRateOperation });

    public bool CanEditUnitsOfMeasurements() => permissionsManager.VerifyAccess(new[] { EditUnitOperation });
  }

  public partial interface ITalsazoPositionManager
  {
    void AskForProductCurrencyRate(DateTime operationDate, int sellingPriceTypeId, int[] productIds, int count);
  }

  /// <summary>Pytanie o kurs walut cen produktów (okno programu handlowego): zapamiętuje, o co zapytano.</summary>
  public partial class TalsazoPositionManager : ITalsazoPositionManager
  {
    public List<string> Asked { get; } = new List<string>();

    public void AskForProductCurrencyRate(DateTime operationDate, int sellingPriceTypeId, int[] productIds, int count)
    {
      Asked.Add(string.Format("{0:yyyy-MM-dd} typ {1}: {2}", operationDate, sellingPriceTypeId, string.Join(",", productIds.Take(count))));
    }
  }

  public partial interface ITalsazoAmountToWordsConverter
  {
    string AmountToWordsConverter(double amount, string currency);
  }

  /// <summary>Kwota słownie po polsku: "sto dwadzieścia trzy złotych 45/100".</summary>
  public partial class TalsazoAmountToWordsConverter : ITalsazoAmountToWordsConverter
  {
    private static readonly string[] Units = { "", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć", "dziesięć", "jedenaście", "dwanaście", "trzynaście", "czternaście", "piętnaście", "szesnaście", "siedemnaście", "osiemnaście", "dziewiętnaście" };
    private static readonly string[] Tens = { "", "", "dwadzieścia", "trzydzieści", "czterdzieści", "pięćdziesiąt", "sześćdziesiąt", "siedemdziesiąt", "osiemdziesiąt", "dziewięćdziesiąt" };
    private static readonly string[] Hundreds = { "", "sto", "dwieście", "trzysta", "czterysta", "pięćset", "sześćset", "siedemset", "osiemset", "dziewięćset" };
    private static readonly string[][] Groups = { new[] { "", "", "" }, new[] { "tysiąc", "tysiące", "tysięcy" }, new[] { "milion", "miliony", "milionów" }, new[] { "miliard", "miliardy", "miliardów" } };

    public string AmountToWordsConverter(double amount, string currency)
    {
      var rounded = Math.Round((decimal)Math.Abs(amount), 2);
      var whole = (long)decimal.Truncate(rounded);
      var cents = (int)((rounded - whole) * 100);
      var words = whole == 0 ? "zero" : Words(whole);
      return string.Format("{0}{1} {2} {3:00}/100", amount < 0 ? "minus " : string.Empty, words, currency, cents);
    }

    private static string Words(long number)
    {
      var parts = new List<string>();
      for (var group = 0; number > 0; group++, number /= 1000)
      {
        var n = (int)(number % 1000);
        if (n == 0)
        {
          continue;
        }

        var text = new List<string> { Hundreds[n / 100] };
        var rest = n % 100;
        text.Add(rest < 20 ? Units[rest] : Tens[rest / 10] + (rest % 10 > 0 ? " " + Units[rest % 10] : string.Empty));
        if (group > 0)
        {
          var form = n == 1 ? 0 : (rest % 10 >= 2 && rest % 10 <= 4 && (rest < 10 || rest > 20)) ? 1 : 2;
          if (n == 1)
          {
            text.Clear();
          }

          text.Add(Groups[group][form]);
        }

        parts.Insert(0, string.Join(" ", text.Where(x => x.Length > 0)));
      }

      return string.Join(" ", parts);
    }
  }
}

namespace PrilaDex.Handel.ApplicationLayer.Services
{
  using System.Linq;
  using PrilaDex.Handel.ApplicationLayer.Interfaces;
  using PrilaDex.Handel.BusinessLayer.Enums;
  using PrilaDex.Handel.Interfaces.Repositories.WorkParameters;

  /// <summary>Czy po zmianie nagłówka dokumentu przeliczyć ceny pozycji (wg parametrów pracy i stanu dokumentu).</summary>
  public partial class PositionRecalculationChooser<TPosition> : IPositionRecalculationChooser<TPosition>
  {
    private readonly IWorkParametersRepository workParametersRepository;

    public PositionRecalculationChooser(IWorkParametersRepository workParametersRepository)
    {
      this.workParametersRepository = workParametersRepository;
    }

    public bool ShouldRecalculateArticlePositions(RecalculateContext context, IPositionRecalculationContext<TPosition> recalculationContext)
    {
      if (recalculationContext.Positions == null || !recalculationContext.Positions.Any())
      {
        return false;
      }

      switch (context)
      {
        case RecalculateContext.ContractorPrinceFromContractorChanged:
          return recalculationContext.ContractorId != null && !recalculationContext.IsIncidentalContractor;
        case RecalculateContext.ContractorPrinceFromReceiverChanged:
          return recalculationContext.ReceiverId != null && !recalculationContext.IsIncidentalDelivery;
        case RecalculateContext.IssueDateInPrinceRecalculation:
          return workParametersRepository.IssueDatePrices() && recalculationContext.IssueDate != null;
        case RecalculateContext.IssueDateInDiscountRecalculation:
          return recalculationContext.IssueDate != null;
        case RecalculateContext.CurrencyRateRecalculation:
          return recalculationContext.IsCurrencyDocument && recalculationContext.CurrencyRate > 0;
        case RecalculateContext.DepartmentRecalculation:
        case RecalculateContext.SaleDateRecalculation:
          return true;
        default:
          return false;
      }
    }
  }
}

namespace PrilaDex.Handel.Interfaces.Services.Documents
{
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.Handel.BusinessLayer.Entities;

  /// <summary>Dokumenty powiązane z dokumentem (np. zamówienia wygenerowane z oferty).</summary>
  public partial interface IDocumentRelatedDataInfoService
  {
    List<RelatedDocument> GetRelatedDocuments(int tableId, int documentId);
  }

  public partial class DocumentRelatedDataInfoService : IDocumentRelatedDataInfoService
  {
    public List<RelatedDocument> GetRelatedDocuments(int tableId, int documentId)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<RelatedDocument>().Where(x => x.TableId == tableId && x.DocumentId == documentId).ToList();
      }
    }
  }
}

namespace PrilaDex.Handel.Interfaces.Metadata.Services
{
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.HandelBusinessLayer.Entities;

  public partial interface IDiscountService
  {
    decimal GetContractorDiscount(int contractorId);
  }

  public partial class DiscountService : IDiscountService
  {
    public decimal GetContractorDiscount(int contractorId)
    {
      using (var ctxt = new WorkingContext())
      {
        return (decimal)(ctxt.DbContext.Set<Contractor>().SingleOrDefault(x => x.Id == contractorId)?.Discount ?? 0);
      }
    }
  }
}

namespace PrilaDex.Handel.Interfaces.Services
{
  using PrilaDex.Users.Interfaces.Services;

  /// <summary>Uprawnienia do negocjowania cen i rabatów w pozycjach dokumentu.</summary>
  public partial interface IDocumentPositionPermissionsProvider
  {
    bool CanNegotiatePricesAndDiscounts { get; }

    bool CanNegotiatePricesForSelectedContractors { get; }
  }

  public partial class DocumentPositionPermissionsProvider : IDocumentPositionPermissionsProvider
  {
    public const string NegotiateOperation = "{'Lorvomex':'0','LorvomexERP':'TALSAZO2110'}";
    public const string NegotiateForContractorsOperation = "{'Lorvomex':'0','LorvomexERP':'TALSAZO2111'}";
    private readonly IPermissionsManager permissionsManager;

    public DocumentPositionPermissionsProvider(IPermissionsManager permissionsManager)
    {
      this.permissionsManager = permissionsManager;
    }

    public bool CanNegotiatePricesAndDiscounts => permissionsManager.VerifyAccess(new[] { NegotiateOperation });

    public bool CanNegotiatePricesForSelectedContractors => permissionsManager.VerifyAccess(new[] { NegotiateForContractorsOperation });
  }
}

namespace PrilaDex.Handel.Core.Interfaces.Repositories.Products
{
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.Handel.BusinessLayer.Entities;

  public partial interface IUoMRepository
  {
    List<string> GetUnitsOfMeasurement(int productId);
  }

  public partial class UoMRepository : IUoMRepository
  {
    public List<string> GetUnitsOfMeasurement(int productId)
    {
      using (var ctxt = new WorkingContext())
      {
        var product = ctxt.DbContext.Set<ProductsShort>().SingleOrDefault(x => x.Id == productId);
        return product == null ? new List<string>() : new[] { product.UnitOfMeasurement }
          .Concat(ctxt.DbContext.Set<ProductUnitConversion>().Where(x => x.ProductId == productId).Select(x => x.UnitOfMeasurement)).ToList();
      }
    }
  }
}
