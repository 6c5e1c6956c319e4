/*
 * Kind codes for products and document types, stored as short multiples of one hundred between
 * 3200 and 3800.
 */
namespace PrilaDex.Handel.BusinessLayer.Enums
{
    public enum KindEnum : short
    {
        ProductKind = 3200,
        SaleDocumentKind = 3300,
        InventoryDocumentKind = 3500,
        PurchaseDocumentKind = 3600,
        ForeignOrderDocumentKind = 3700,
        OwnOrderDocumentKind = 3800
    }
}
