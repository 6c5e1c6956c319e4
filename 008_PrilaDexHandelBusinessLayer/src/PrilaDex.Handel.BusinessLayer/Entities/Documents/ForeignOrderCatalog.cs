/*
 * Empty subclass of CardIndexCatalog that adds no members of its own.
 */
using PrilaDex.Common.Interfaces.Entities;

namespace PrilaDex.Handel.BusinessLayer.Entities.Documents
{
    public class ForeignOrderCatalog : CardIndexCatalog
    {
    }
}
