using Contacts.BusinessLayer.Model;

namespace Contacts.Interfaces.Repositories.NewOffer
{
    /// <summary>
    /// Oferty (nowe) w bazie firmy: oferta z pozycjami, kontrahentem i odbiorcą.
    /// </summary>
    public partial interface INewOfferRepository
    {
        Offer Get(int id);

        int Save(Offer offer);

        decimal GetDocumentPaymentsSum(int id);
    }
}
