/*
 * Reservation outcome codes: zero means no change is needed, every problem is negative, and
 * internal and context errors sit far below the rest.
 */
namespace PrilaDex.Handel.BusinessLayer.Enums
{
    public enum ProductReservationProblem : int
    {
        NoReservationChangeNeeded = 0,
        NoInventorySelected = -1,
        NoArticleInInventory = -2,
        InsusfficientInventoryState = -3,
        UnknownReservationType = -4,
        NoDeliverySelected = -5,
        NoArticleInDelivery = -6,
        InsusfficientDeliveryState = -7,
        InternalError = -1000,
        InvalidOperationContext = -2000
    }
}
