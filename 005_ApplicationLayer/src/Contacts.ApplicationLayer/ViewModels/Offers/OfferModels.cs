using PrilaDex.Common.Wpf.ViewModel;

namespace Contacts.ApplicationLayer.ViewModels.Offers.Models
{
    public partial class OfferStatusModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsInitial { get; set; }
        public int? StatusOfferStatusValueId { get; set; }
    }
}

namespace Contacts.ApplicationLayer.ViewModels.Offers
{
    /// <summary>
    /// Zakładka historii zmian oferty: oferta, której zmiany pokazuje (lista zmian: historia ofert).
    /// </summary>
    public partial class OfferDetailsHistoryViewModel : ViewModelBase
    {
        public int OfferId { get; set; }

        public int ShownOfferId { get; private set; }

        public void UpdateChangesCollection()
        {
            ShownOfferId = OfferId;
            OnPropertyChanged(nameof(ShownOfferId));
        }
    }
}
