/*
 * Keeps the product filter currently applied to the offers card index, starting at
 * OfferProductFilter.Empty. Assigning ActiveFilter notifies subscribers through
 * ActiveFilterChanged, while ResetFilter writes the field directly and raises no event.
 */
using System;
using Contacts.Interfaces.Managers;

namespace Contacts.ApplicationLayer.Managers
{
    public class OffersCardIndexCustomFiltersService : IOffersCardIndexCustomFiltersService
    {
        private OfferProductFilter activeFilter;

        public OffersCardIndexCustomFiltersService()
        {
            activeFilter = OfferProductFilter.Empty;
        }

        public OfferProductFilter ActiveFilter
        {
            get { return activeFilter; }

            set
            {
                activeFilter = value;
                if (ActiveFilterChanged != null)
                {
                    ActiveFilterChanged(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler ActiveFilterChanged;

        public void ResetFilter()
        {
            activeFilter = OfferProductFilter.Empty;
        }
    }
}
