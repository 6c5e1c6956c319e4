using Contacts.ApplicationLayer.ViewModels.Offers;
using Contacts.BusinessLayer.Model;

namespace Contacts.Interfaces.Plugins.Offers
{
    /// <summary>
    /// Zakładka wtyczki w oknie oferty: zapisuje swoje dane razem z ofertą.
    /// </summary>
    public partial interface IOfferPartialViewModel
    {
        /// <summary>
        /// Gives the plugin tab access to the offer window's master view model.
        /// </summary>
        void SetMasterViewModel(OfferDetailsMasterViewModel masterViewModel);
        void Save(Offer offer);
        bool IsValid();
        string Error { get; }
    }
}
