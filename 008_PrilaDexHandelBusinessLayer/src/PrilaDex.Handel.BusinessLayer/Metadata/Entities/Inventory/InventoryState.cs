/*
 * Entity holding, per product and inventory, the amounts in store and for sale plus a value.
 */
namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Inventory
{
    public class InventoryState : EntityBase
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public int InventoryId { get; set; }
        public double AmountInStore { get; set; }
        public double AmountToSale { get; set; }
        public double Value { get; set; }
    }
}
