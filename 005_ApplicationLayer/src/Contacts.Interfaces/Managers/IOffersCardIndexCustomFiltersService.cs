using System;

namespace Contacts.Interfaces.Managers
{
    /// <summary>
    /// Filtr kartoteki ofert ustawiony przez użytkownika (filtr na towar).
    /// </summary>
    public partial interface IOffersCardIndexCustomFiltersService
    {
        OfferProductFilter ActiveFilter { get; set; }

        event EventHandler ActiveFilterChanged;

        void ResetFilter();
    }

    /// <summary>
    /// Filtr ofert zawierających dany towar; <see cref="Empty"/> to brak filtra.
    /// </summary>
    public partial class OfferProductFilter
    {
        public static readonly OfferProductFilter Empty = new OfferProductFilter(null);

        public OfferProductFilter(int? articleId)
        {
            ArticleId = articleId;
        }

        public int? ArticleId { get; }
    }
}
