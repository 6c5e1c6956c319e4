/*
 * Empty subclass of CardIndexCatalog that adds no members of its own.
 */
namespace PrilaDex.Handel.BusinessLayer.Entities.Documents
{
    public class SaleDocumentCatalog : PrilaDex.Common.Interfaces.Entities.CardIndexCatalog
    {
    }
}
