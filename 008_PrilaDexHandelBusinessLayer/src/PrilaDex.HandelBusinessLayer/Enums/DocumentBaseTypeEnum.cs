/*
 * Document base types stored as short; 6 is skipped, and PURCHASE is an alias equal to Purchase,
 * which is 1.
 */
namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Wartości odpowiadają wartościom tablicy DT_BaseTypes.
    /// </summary>
    public enum DocumentBaseTypeEnum : short
    {
        Sale = 0,
        Purchase = 1,
        Store = 2,
        Payment = 3,
        ForeignOrder = 4,
        OwnOrder = 5,
        Waybills = 7,
        Offer = 8,
        PURCHASE = Purchase
    }
}
