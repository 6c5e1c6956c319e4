/*
 * Order price basis as short: Gross 0, Net 1, None 255.
 */
namespace PrilaDex.Handel.BusinessLayer.Enums
{
    public enum OrderKindPriceType : short
    {
        Gross = 0,
        Net = 1,
        None = 255
    }
}
