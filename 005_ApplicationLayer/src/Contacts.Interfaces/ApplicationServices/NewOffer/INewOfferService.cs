using Contacts.BusinessLayer.DTOs.NewOffer;

namespace Contacts.Interfaces.ApplicationServices.NewOffer
{
    /// <summary>
    /// Odczyt i zapis dokumentu oferty (nowej).
    /// </summary>
    public partial interface INewOfferService
    {
        IOfferDocumentDTO Load(int id);

        bool Save(IOfferDocumentDTO dto);
    }
}
