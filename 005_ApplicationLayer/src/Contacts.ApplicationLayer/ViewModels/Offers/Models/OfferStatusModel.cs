namespace Contacts.ApplicationLayer.ViewModels.Offers.Models
{
    /// <summary>
    /// Status oferty na liście wyboru okna oferty.
    /// </summary>
    public class OfferStatusModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsInitial { get; set; }
        /// <summary>
        /// Nullable, so a status does not have to be linked to a status value.
        /// </summary>
        public int? StatusOfferStatusValueId { get; set; }
    }
}
