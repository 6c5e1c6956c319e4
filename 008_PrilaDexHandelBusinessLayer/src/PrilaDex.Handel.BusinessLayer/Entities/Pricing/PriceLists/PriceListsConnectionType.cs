/*
 * Enumerates how a price list combines with other pricing, stored as a short from 1 to 3, with a
 * Polish Description label on each member.
 */
using System.ComponentModel;

namespace PrilaDex.Handel.BusinessLayer.Entities.Pricing.PriceLists
{
    /// <summary>
    /// Cennik łączony.
    /// </summary>
    public enum PriceListsConnectionType : short
    {
        [Description("samodzielny")]Independend = 1,
        [Description("łączony z upustami kartotekowymi i indywidualnymi")]CombinedWithDiscounts = 2,
        [Description("łączony z upustami kartotekowymi i indywidualnymi oraz innymi cennikami")]CombinedWithDiscountsAndOtherPriceLists = 3
    }
}
