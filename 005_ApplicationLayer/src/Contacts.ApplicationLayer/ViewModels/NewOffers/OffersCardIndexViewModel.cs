/*
 * Keeps a card-index toolbar command in step with a custom filter service. When the active filter
 * changes, the handler finds the filter command by its header text, swaps its icon and header
 * between the filtered and unfiltered states, and raises a change notification for Commands.
 * Dispose detaches the handler from ActiveFilterChanged.
 */
namespace Contacts.ApplicationLayer.ViewModels.NewOffers
{
    using System;
    using System.Linq;
    using Contacts.Interfaces.Managers;
    using PrilaDex.App.Interfaces.Commands;
    using PrilaDex.Common.Application.ViewModels.CardIndex;

    public class OffersCardIndexViewModel : CardIndexViewModel
    {
        /// <summary>
        /// Supplies the active filter and the ActiveFilterChanged event.
        /// </summary>
        private readonly IOffersCardIndexCustomFiltersService filtersService;

        private void OnCustomFilterChanged(object sender, EventArgs e)
        {
            if (this.filtersService.ActiveFilter == OfferProductFilter.Empty)
            {
                // Lookup is by current header, so it matches only while the command still shows
                // the other state's label; otherwise the method returns.
                var command = this.Commands.FirstOrDefault(x => x.HeaderInfo == "Wyczyść filtr");

                if (command == null)
                {
                    return;
                }
                else
                {
                    command.ImageSourceName = "FilterIcon";
                    command.HeaderInfo = "_Filtr na towar";
                    this.OnPropertyChanged(nameof(Commands));
                }
            }
            else
            {
                var command = this.Commands.FirstOrDefault(x => x.HeaderInfo == "_Filtr na towar");

                if (command == null)
                {
                    return;
                }
                else
                {
                    command.ImageSourceName = "FilterOffIcon";
                    command.HeaderInfo = "Wyczyść filtr";
                    this.OnPropertyChanged(nameof(Commands));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // free managed resources
            if (disposing)
            {
                // Runs only on explicit disposal, so the service stops calling into this view
                // model.
                filtersService.ActiveFilterChanged -= OnCustomFilterChanged;
            }
        }
    }
}
