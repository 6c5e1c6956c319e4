using System;

namespace PrilaDex.HandelBusinessLayer.Entities.Reservations
{
    /// <summary>
    /// Sygnatura właściciela rezerwacji: identyfikator i typ obiektu.
    /// </summary>
    public class Signature
    {
        public int Id { get; set; }

        /// <summary>
        /// Id identifies the owner only together with this type of the owning object.
        /// </summary>
        public Type OwnerType { get; set; }
    }

    /// <summary>
    /// Rezerwacja towaru (encja <see cref="PrilaDex.Handel.BusinessLayer.Metadata.Entities.Reservations.Reservation"/>).
    /// </summary>
    public class Reservation : PrilaDex.Handel.BusinessLayer.Metadata.Entities.Reservations.Reservation
    {
    }
}
