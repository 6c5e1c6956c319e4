/*
 * Lets an object that owns reservations supply its Signature on request.
 */
namespace PrilaDex.HandelBusinessLayer.Entities.Reservations
{
    public interface IReservationOwner
    {
        Signature GetSignature();
    }
}
