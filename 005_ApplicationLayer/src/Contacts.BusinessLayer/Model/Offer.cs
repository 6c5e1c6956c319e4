using System;

namespace Contacts.BusinessLayer.Model
{
    /// <summary>
    /// Oferta (tu: pola, które czytają kontakty i ich lista ofert).
    /// </summary>
    public partial class Offer
    {
        public int Id { get; set; }
        public string OfferNumber { get; set; }
        public DateTime? OfferDate { get; set; }
        public int? ContactId { get; set; }
        public Contact Contact { get; set; }
        public int? ContractorId { get; set; }
        public int DeprtmentId { get; set; }
    }
}
