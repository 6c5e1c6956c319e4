/*
 * List row for an offer shown under a contact or contractor, filled partly from an Offer.
 */
using System;
using Contacts.BusinessLayer.Model;

namespace Contacts.Interfaces.DTO
{
    /// <summary>
    /// Oferta na liście ofert kontaktu lub kontrahenta.
    /// </summary>
    public partial class OfferGroupedByContactDTO
    {
        /// <summary>
        /// Copies the id, number, date and department id. DepartmentName and ContactOrContractor
        /// stay null until set, and a null offer throws.
        /// </summary>
        public OfferGroupedByContactDTO(Offer offer)
        {
            Id = offer.Id;
            OfferNumber = offer.OfferNumber;
            OfferDate = offer.OfferDate;
            DepartmentId = offer.DeprtmentId;
        }

        public int Id { get; set; }
        public string OfferNumber { get; set; }
        public DateTime? OfferDate { get; set; }
        public int DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public string ContactOrContractor { get; set; }
    }
}
