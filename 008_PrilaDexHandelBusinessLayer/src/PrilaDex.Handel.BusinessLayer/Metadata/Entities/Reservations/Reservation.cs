/*
 * Entity for a product reservation in an inventory: three boolean flags, a short type, an optional
 * contractor, reservation and expiration dates, amount, repossessed amount and value, and the ids
 * of the document and position with their base counterparts.
 */
namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Reservations
{
    using System;

    public class Reservation : EntityBase
    {
        public int Id { get; set; }

        public bool IsAmmount { get; set; }

        public bool IsManual { get; set; }

        public bool IsLifo { get; set; }

        public short Type { get; set; }

        public int ProductId { get; set; }

        /// <summary>
        /// Nullable, unlike the other ids of this entity.
        /// </summary>
        public int? ContractorId { get; set; }

        public int InventoryId { get; set; }

        public DateTime ReservationDate { get; set; }

        public DateTime ExpirationDate { get; set; }

        public double Amount { get; set; }

        public double RepossessedAmount { get; set; }

        public double Value { get; set; }

        public int DocumentId { get; set; }

        public int DocumentBaseId { get; set; }

        public int PositionId { get; set; }

        public int PositionBaseId { get; set; }
    }
}
