/*
 * Entity linking a reservation to a delivery of a product, holding the reservation date and the
 * reserved amount, repossessed amount and value.
 */
namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Reservations
{
    using System;

    public class DeliveryReservation : EntityBase
    {
        public int Id { get; set; }

        public int ReservationId { get; set; }

        public int DeliveryId { get; set; }

        public int ProductId { get; set; }

        public DateTime ReservationDate { get; set; }

        public double Amount { get; set; }

        public double RepossessedAmount { get; set; }

        public double Value { get; set; }

    }
}
