using System;
using System.Linq;
using System.Windows.Input;
using Contacts.ApplicationLayer.ViewModels.Offers;
using Contacts.ApplicationLayer.ViewModels.Offers.Reports;
using Contacts.Interfaces.ApplicationServices;
using Unity;

namespace Contacts.ApplicationLayer.Commands
{
    /// <summary>
    /// Komenda okna oferty otwierająca kolejne okno: tworzy jego model widoku dla oferty o podanym identyfikatorze
    /// i oddaje go hostowi do pokazania (zdarzenie Opened).
    /// </summary>
    public abstract class OfferWindowCommand<TViewModel> : ICommand
    {
        private readonly IUnityContainer container;

        protected OfferWindowCommand(IUnityContainer container)
        {
            this.container = container;
        }

        public event EventHandler CanExecuteChanged;

        public event Action<TViewModel> Opened;

        public bool CanExecute(object parameter)
        {
            return parameter is int;
        }

        public void Execute(object parameter)
        {
            if (!CanExecute(parameter))
            {
                return;
            }

            var viewModel = container.Resolve<TViewModel>();
            Initialize(viewModel, (int)parameter);
            Opened?.Invoke(viewModel);
        }

        protected abstract void Initialize(TViewModel viewModel, int offerId);
    }

    /// <summary>
    /// "PrintPreviewCommand": okno podglądu wydruku oferty (wybór szablonu .repx).
    /// </summary>
    public class PrintPreviewCommand : OfferWindowCommand<PrintPreviewViewModel>
    {
        public PrintPreviewCommand(IUnityContainer container) : base(container)
        {
        }

        protected override void Initialize(PrintPreviewViewModel viewModel, int offerId)
        {
            viewModel.SetOfferById(offerId);
        }
    }

    /// <summary>
    /// "CopyOfferCommand": nowe okno oferty z kopią oferty (bez załączników, z dzisiejszą datą, nowym numerem i statusem
    /// początkowym, jak nowa oferta).
    /// </summary>
    public class CopyOfferCommand : OfferWindowCommand<OfferDetailsMasterViewModel>
    {
        private readonly IOfferStatusService offerStatusService;

        public CopyOfferCommand(IUnityContainer container, IOfferStatusService offerStatusService) : base(container)
        {
            this.offerStatusService = offerStatusService;
        }

        protected override void Initialize(OfferDetailsMasterViewModel viewModel, int offerId)
        {
            var initialStatus = offerStatusService.GetOfferStatuses().FirstOrDefault(x => x.IsInitial);
            viewModel.SetOfferById(offerId, initialStatus?.Id, true);
        }
    }
}
