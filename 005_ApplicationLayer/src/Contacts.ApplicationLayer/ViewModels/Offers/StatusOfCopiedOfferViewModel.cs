/*
 * Lets the user pick the status that a copied offer should receive. The statuses allowed for
 * copies are read once in the constructor. The caller must set OfferId before ChangeCommand runs;
 * Change writes the chosen status through the status service and then raises OnChangeStatus.
 */
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Wpf.ViewModel;
using Prism.Commands;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Contacts.ApplicationLayer.ViewModels.Offers
{
    public class StatusOfCopiedOfferViewModel : ViewModelBase
    {
        #region Fields

        private readonly IOfferStatusService _offerStatusService;
        private readonly IShowMessage _showMessageService;

        private int _offerStatusId;
        private ICommand _changeCommand;

        #endregion

        #region Properties

        /// <summary>
        /// Not validated; whatever id is set here is passed to SetOfferStatus as is.
        /// </summary>
        public int OfferId { get; set; }
        #endregion

        #region Ctor

        public StatusOfCopiedOfferViewModel(IOfferStatusService offerStatusService, IShowMessage showMessageService)
        {
            _offerStatusService = offerStatusService;
            _showMessageService = showMessageService;

            InitializeViewModelData();
            InitializeViewModelCommands();
        }

        #endregion

        #region Public Properties

        public ObservableCollection<OfferStatus> OfferStatuses { get; set; }

        public int OfferStatusId
        {
            get
            {
                return _offerStatusId;

            }
            set
            {
                _offerStatusId = value;
                OnPropertyChanged("OfferStatusId");
            }
        }

        public ICommand ChangeCommand
        {
            get
            {
                return _changeCommand;
            }
        }

        #endregion

        #region Private Methods

        private void InitializeViewModelData()
        {
            OfferStatuses = new ObservableCollection<OfferStatus>(_offerStatusService.GetOfferStatusesForCopy());
        }

        private void InitializeViewModelCommands()
        {
            _changeCommand = new DelegateCommand(Change);
        }

        private void Change()
        {
            // Zero stands for no selection and is the field's default until the view sets a status
            // id; the user is warned and nothing is saved.
            if (OfferStatusId == 0)
            {
                _showMessageService.ShowWarning("Wybierz Status", null);
                return;
            }
            // Listeners hear of the change only after this call has written the status.
            _offerStatusService.SetOfferStatus(OfferId, OfferStatusId);

            ChangeStatus();
        }

        #endregion

        #region Actions

        public event Action OnChangeStatus;

        private void ChangeStatus()
        {
            // Having no subscribers is allowed; the null-conditional call then does nothing.
            OnChangeStatus?.Invoke();
        }

        #endregion
    }
}
