/*
 * Entity for one stock entry of a product in an inventory: a type, the source document number with
 * an optional document id, delivery date, price, amounts for sale and under reservation, an
 * optional country of origin id and an accepted flag kept as int.
 */
namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Inventory
{
    using System;

    public class InventoryStateElement : EntityBase
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public int Type { get; set; }
        public string InventoryDocumentNumber { get; set; }
        public int? InventoryDocumentId { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int InventoryId { get; set; }
        public double Price { get; set; }
        public double AmountToSale { get; set; }
        public int? CountryOfOriginId { get; set; }
        public double AmountReservationsState { get; set; }
        public int IsAccepted { get; set; }
    }
}
