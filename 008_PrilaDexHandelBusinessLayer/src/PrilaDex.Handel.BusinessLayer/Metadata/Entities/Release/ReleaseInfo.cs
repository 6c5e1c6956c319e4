/*
 * Entity describing how much of a position was settled from one inventory, with that inventory's
 * name, the price, delivery date and document, country name and code, and the release date and
 * document.
 */
namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Release
{
    using System;

    public class ReleaseInfo : EntityBase
    {
        public int Id { get; set; }
        public int PositionId { get; set; }
        public double Settled { get; set; }
        public int InventoryId { get; set; }
        public string InventoryName { get; set; }
        public decimal Price { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string DeliveryDocument { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string ReleaseDocument { get; set; }
    }
}
