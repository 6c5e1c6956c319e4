/*
 * Contract that turns the offer search view model into a QueryResult.
 */
using Contacts.ApplicationLayer.ViewModels.Offers;

namespace Contacts.ApplicationLayer.Managers.Interfaces
{
    public interface IOfferSearchQueryBuilder
    {
        QueryResult BuildQuery(SearchOffersViewModel vm);
    }
}
