/*
 * Declares a single lookup that returns a decimal rate for a currency given by its shortcut.
 */
using PrilaDex.HandelBusinessLayer.Entities.Documents;
using PrilaDex.HandelBusinessLayer.Entities.Prices;

namespace PrilaDex.Handel.BusinessLayer.Interfaces.Pricing
{
    public interface ICurrencyRateProvider
    {
        decimal GetCurrencyRate(string currencyShortcut);
    }
}
