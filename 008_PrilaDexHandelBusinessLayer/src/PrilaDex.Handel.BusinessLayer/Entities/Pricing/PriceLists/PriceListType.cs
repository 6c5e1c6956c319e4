/*
 * Lists the two price list kinds, stored as a short: discount (0) and pricing (1).
 */
namespace PrilaDex.Handel.BusinessLayer.Entities.Pricing.PriceLists
{
    public enum PriceListType : short
    {
        Discount = 0,
        Pricing = 1
    }
}
