/*
 * Shows the change history of one offer. The caller sets OfferId and then calls
 * UpdateChangesCollection, which refills the bound Changes collection with the change sets the
 * history service returns for that offer.
 */
using System.Collections.ObjectModel;
using Contacts.BusinessLayer.DTOs;
using Contacts.Interfaces.ApplicationServices;
using PrilaDex.Common.Wpf.ViewModel;

namespace Contacts.ApplicationLayer.ViewModels.Offers
{
    /// <summary>
    /// Zakładka historii zmian oferty: zmiany pogrupowane według zapisu (data i użytkownik).
    /// </summary>
    public class OfferDetailsHistoryViewModel : ViewModelBase
    {
        private readonly IOfferHistoryApplicationService offerHistoryApplicationService;

        public OfferDetailsHistoryViewModel(IOfferHistoryApplicationService offerHistoryApplicationService)
        {
            this.offerHistoryApplicationService = offerHistoryApplicationService;
        }

        public int OfferId { get; set; }

        public ObservableCollection<ChangeSetDTO> Changes { get; } = new ObservableCollection<ChangeSetDTO>();

        public void UpdateChangesCollection()
        {
            // Clearing first makes a repeated call replace the list rather than append to it. The
            // same collection instance is kept, so existing bindings stay attached.
            Changes.Clear();
            foreach (var changeSet in offerHistoryApplicationService.GetOfferChangeSets(OfferId))
            {
                Changes.Add(changeSet);
            }

            OnPropertyChanged(nameof(Changes));
        }
    }
}
