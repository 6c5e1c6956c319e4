namespace PrilaDex.HandelBusinessLayer.Entities.Prices
{
    /// <summary>
    /// Parametr ceny walutowej produktu.
    /// </summary>
    public abstract class CurrencyPriceParameter : EntityBase
    {
        public Product Product { get; set; }
    }

    /// <summary>
    /// Dodatkowe parametry ceny.
    /// </summary>
    public class AdditionalPriceParameter : CurrencyPriceParameter
    {
    }

    /// <summary>
    /// Cło.
    /// </summary>
    public class Duty : CurrencyPriceParameter
    {
    }

    /// <summary>
    /// Akcyza.
    /// </summary>
    public class Excise : CurrencyPriceParameter
    {
    }
}
