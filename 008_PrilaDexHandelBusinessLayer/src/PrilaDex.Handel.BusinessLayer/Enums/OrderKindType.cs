/*
 * Order kind codes stored as short with explicit, non-consecutive values.
 */
namespace PrilaDex.Handel.BusinessLayer.Enums
{
    public enum OrderKindType : short
    {
        Foreign = 86,
        ForeignCurrency = 103
    }
}
