/*
 * A contractor-specific catalog type that adds nothing to CardIndexCatalog.
 */
using PrilaDex.Common.Interfaces.Entities;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class ContractorCatalog : CardIndexCatalog
    {

        public ContractorCatalog()
        {
        }
    }
}
