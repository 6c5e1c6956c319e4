/*
 * Empty subclass of CardIndexCatalog that adds no members of its own.
 */
namespace PrilaDex.Handel.BusinessLayer.Entities.Documents
{
    public class PurchaseDocumentCatalog : PrilaDex.Common.Interfaces.Entities.CardIndexCatalog
    {
    }
}
