// Stand-ins for the platform's trade calculators used by the CRM's classic offer (the VAT summary of a document, currency
// rates, the offer position arithmetic). They compute from their input; VAT rates and exchange rates are read from the
// company database's tables (in-memory trade context): 008's VatRate (Id, Value in percent) and CurrencyExchangeRate.
namespace PrilaDex.Handel.Interfaces.DTO
{
  using System.Collections.Generic;

  public partial class VatCalculationRequestDTO
  {
    public bool IsGross { get; set; }

    public decimal CurrencyRate { get; set; }

    public List<VatCalculationRequestPositionDTO> Positions { get; set; } = new List<VatCalculationRequestPositionDTO>();
  }

  public partial class VatCalculationRequestPositionDTO
  {
    public int VatRateId { get; set; }

    public decimal Value { get; set; }
  }

  public partial class VatCalculationResultDTO
  {
    public decimal VatValue { get; set; }

    public decimal ValueGross { get; set; }

    public decimal ValueNet { get; set; }
  }
}

namespace PrilaDex.Handel.Dal
{
  using System;

  /// <summary>Kurs średni waluty z dnia (tabela kursów walut firmy).</summary>
  public partial class CurrencyExchangeRate
  {
    public string Currency { get; set; }

    public DateTime Date { get; set; }

    public decimal Rate { get; set; }

    public int Factor { get; set; } = 1;
  }
}

namespace Contacts.Interfaces.Managers
{
  using System;
  using System.Linq;
  using PrilaDex.Handel.Dal;
  using PrilaDex.Handel.Interfaces.DTO;
  using VatRate = PrilaDex.HandelBusinessLayer.Entities.VatRate;

  public partial interface IVatCalculator
  {
    VatCalculationResultDTO CalculateVatValues(VatCalculationRequestDTO request);
  }

  /// <summary>
  /// Podsumowanie VAT dokumentu: wartości pozycji sumowane w stawkach, VAT liczony od sumy stawki (od netto albo
  /// "w stu" od brutto), wynik przeliczony kursem na PLN.
  /// </summary>
  public partial class VatCalculator : IVatCalculator
  {
    public VatCalculationResultDTO CalculateVatValues(VatCalculationRequestDTO request)
    {
      var result = new VatCalculationResultDTO();
      using (var ctx = new TradeDbContext())
      {
        foreach (var group in request.Positions.GroupBy(x => x.VatRateId))
        {
          var rate = OfferArticleCalculatorService.VatPercent(ctx, group.Key);
          var sum = group.Sum(x => x.Value) * request.CurrencyRate;
          var vat = request.IsGross ? Math.Round(sum * rate / (100 + rate), 2) : Math.Round(sum * rate / 100, 2);
          var net = request.IsGross ? Math.Round(sum, 2) - vat : Math.Round(sum, 2);
          result.ValueNet += net;
          result.VatValue += vat;
          result.ValueGross += net + vat;
        }
      }

      return result;
    }
  }

  public partial interface ICurrencyManager
  {
    double GetCurrencyRateWithoutFactorForDate(string currency, bool lastBeforeDate, DateTime date);

    decimal? GetCurrencyRateWithoutFactor(string currency);
  }

  /// <summary>Kursy walut z tabeli kursów firmy; kurs bez przelicznika = kurs / przelicznik; brak kursu = 0.</summary>
  public partial class CurrencyManager : ICurrencyManager
  {
    public double GetCurrencyRateWithoutFactorForDate(string currency, bool lastBeforeDate, DateTime date)
    {
      using (var ctx = new TradeDbContext())
      {
        var rate = ctx.Set<CurrencyExchangeRate>()
          .Where(x => x.Currency == currency && (lastBeforeDate ? x.Date.Date <= date.Date : x.Date.Date == date.Date))
          .OrderByDescending(x => x.Date).FirstOrDefault();
        return rate == null ? 0 : (double)(rate.Rate / rate.Factor);
      }
    }

    public decimal? GetCurrencyRateWithoutFactor(string currency)
    {
      var rate = (decimal)GetCurrencyRateWithoutFactorForDate(currency, true, DateTime.Now);
      return rate == 0 ? (decimal?)null : rate;
    }
  }

  public partial interface IOfferArticleCalculatorService
  {
    decimal GetVatRate(int vatRateId);

    decimal CalculateCatalogPrice(decimal netPricePln, decimal vatRate, bool isGross, decimal? currencyRate);

    decimal CalculatePriceAfterDiscount(decimal price, decimal discountPercent);

    decimal CalculateDiscountPercent(decimal price, decimal priceAfterDiscount);

    VatCalculationResultDTO CalculateRowValues(decimal value, decimal vatRate, bool isGross);
  }

  /// <summary>
  /// Arytmetyka pozycji oferty: cena katalogowa w podstawie oferty (netto / brutto) i walucie, cena po rabacie,
  /// rabat z ceny, wartości netto / VAT / brutto wiersza; kwoty zaokrąglane do groszy.
  /// </summary>
  public partial class OfferArticleCalculatorService : IOfferArticleCalculatorService
  {
    public decimal GetVatRate(int vatRateId)
    {
      using (var ctx = new TradeDbContext())
      {
        return VatPercent(ctx, vatRateId);
      }
    }

    /// <summary>Stawka VAT w procentach (stawka w bazie jest ułamkiem, 0,23 dla 23%); 0 dla nieznanej.</summary>
    internal static decimal VatPercent(TradeDbContext ctx, int vatRateId)
    {
      return (decimal)(ctx.Set<VatRate>().FirstOrDefault(x => x.Id == vatRateId)?.Value ?? 0) * 100;
    }

    public decimal CalculateCatalogPrice(decimal netPricePln, decimal vatRate, bool isGross, decimal? currencyRate)
    {
      var price = isGross ? netPricePln * (100 + vatRate) / 100 : netPricePln;
      if (currencyRate.HasValue && currencyRate.Value > 0)
      {
        price /= currencyRate.Value;
      }

      return Math.Round(price, 2);
    }

    public decimal CalculatePriceAfterDiscount(decimal price, decimal discountPercent)
    {
      return Math.Round(price * (100 - discountPercent) / 100, 2);
    }

    public decimal CalculateDiscountPercent(decimal price, decimal priceAfterDiscount)
    {
      return price == 0 ? 0 : Math.Round((price - priceAfterDiscount) * 100 / price, 2);
    }

    public VatCalculationResultDTO CalculateRowValues(decimal value, decimal vatRate, bool isGross)
    {
      var vat = isGross ? Math.Round(value * vatRate / (100 + vatRate), 2) : Math.Round(value * vatRate / 100, 2);
      return isGross
        ? new VatCalculationResultDTO { ValueGross = value, VatValue = vat, ValueNet = value - vat }
        : new VatCalculationResultDTO { ValueNet = value, VatValue = vat, ValueGross = value + vat };
    }
  }
}
