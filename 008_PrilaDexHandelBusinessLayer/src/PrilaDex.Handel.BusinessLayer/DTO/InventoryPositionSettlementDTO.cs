using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
    /// <summary>
    /// Data transfer object prezentujący powiązania miedzy pozycjami dokumentów magazynowych
    /// </summary>
    public class InventoryPositionSettlementDTO
    {
        public Int32 OperationId { get; set; }

        public Int32 OwnerBase { get; set; }

        public Int32 OwnerId { get; set; }

        public Decimal Quantity { get; set; }

        public Decimal RemainingQuantity { get; set; }

        public Int32? TradePositionId { get; set; }
    }
}
