/*
 * Marks a document position as a reservation owner. GetSignature pairs its Id with its runtime
 * type, so an instance of a subclass reports its own type.
 */
using PrilaDex.HandelBusinessLayer.Entities.Reservations;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class DocumentPosition : IReservationOwner
    {
        public int Id { get; set; }

        public short PositionType { get; set; }

        public Signature GetSignature()
		{
            return new Signature
            {
                Id = Id,
                OwnerType = GetType()
            };
        }
    }
}
