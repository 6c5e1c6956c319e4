/*
 * Bundles an inventory document DTO with its buyer, the buyer's address and its position DTOs. It
 * is a plain container with no logic.
 */
using System.Collections.Generic;
using PrilaDex.Handel.BusinessLayer.DTO;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class InventoryDocumentNew
    {
        public InventoryDocumentsDTO Document { get; set; }

        public Contractor Buyer { get; set; }

        public Address BuyerAddress { get; set; }

        public IEnumerable<InventoryPositionsDTO> Positions { get; set; }
    }
}
