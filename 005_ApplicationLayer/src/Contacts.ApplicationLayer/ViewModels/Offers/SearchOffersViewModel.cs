/*
 * Holds the filter criteria for an offer search and the lookup lists that the filter controls
 * choose from. The constructor stores three services and then fills the contractor, contact and
 * article lists once, so later changes in those services do not show up here. The criteria are
 * plain nullable properties that report changes through OnPropertyChanged. The clear command sets
 * them back to null in one pass.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Entities;
using Prism.Commands;
using PrilaDex.Common.Wpf.ViewModel;

namespace Contacts.ApplicationLayer.ViewModels.Offers
{
    public class SearchOffersViewModel: ViewModelBase
    {
        private readonly IContractorService _contractorService;
        private readonly IContactsApplicationService _contactsApplicationService;
        private readonly IOfferArticleService _offerArticleService;
        private ICommand _clearCommand;
        /// <summary>
        /// Setting Id raises no change notification, and ClearData leaves it untouched.
        /// </summary>
        private int? _id;
        private int? _contractorId;
        private int? _contactId;
        private int? _articleId;

        private decimal? _valueFrom;
        private DateTime? _dateFrom;
        private DateTime? _dateTo;
        private string _articleCode;
        private decimal? _valueTo;

        public SearchOffersViewModel(IContractorService contractorService, IContactsApplicationService contactsApplicationService, IOfferArticleService offerArticleService)
        {
            _contractorService = contractorService;
            _contactsApplicationService = contactsApplicationService;
            _offerArticleService = offerArticleService;
            // Must run after the three service fields are assigned, because InitializeViewModel
            // calls every one of them.
            InitializeViewModel();
        }
        
        public ICommand ClearCommand
        {
            get { return _clearCommand; }
        }

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Assigned only in InitializeViewModel, with no change notification, so the list must
        /// already exist before a view binds to it; the constructor ensures this.
        /// </summary>
        public ObservableCollection<ContractorDTO> ContractorsSource { get; private set; }

        public int? ContractorId
        {
            get { return _contractorId; }
            set
            {
                // Nullable comparison: the event fires only on a real change, so assigning null
                // when the value is already null raises nothing.
                if (_contractorId != value)
                {
                    _contractorId = value;
                    OnPropertyChanged("ContractorId");
                }
            }
        }

        public ObservableCollection<ContactDTO> ContactsSource { get; private set; }

        public int? ContactId
        {
            get { return _contactId; }
            set { if (_contactId != value)
                {
                    _contactId = value;
                    OnPropertyChanged("ContactId");
                } }
        }
        public ObservableCollection<ArticleDTO> ArticlesSource { get; private set; }
        public int? ArticleId
        {
            get { return _articleId; }
            set
            {
                if (_articleId != value)
                {
                    _articleId = value;
                    OnPropertyChanged("ArticleId");
                }

            }
        }
        /// <summary>
        /// Unlike the id properties, the date, value and code setters raise the event on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        public DateTime? DateFrom
        {
            get { return _dateFrom; }
            set
            {
                _dateFrom = value;
                OnPropertyChanged("DateFrom");
            }
        }
        public DateTime? DateTo
        {
            get { return _dateTo; }
            set
            {
                _dateTo = value;
                OnPropertyChanged("DateTo");
            }
        }

        public string ArticleCode
        {
            get { return _articleCode; }
            set
            {
                _articleCode = value;
                OnPropertyChanged("ArticleCode");
            }
        }

        public decimal? ValueFrom
        {
            get { return _valueFrom; }
            set
            {
                _valueFrom = value;
                OnPropertyChanged("ValueFrom");
            }
        }

        public decimal? ValueTo
        {
            get { return _valueTo; }
            set
            {
                _valueTo = value;
                OnPropertyChanged("ValueTo");
            }
        }

        #region Initialization

        private void InitializeViewModel()
        {
            // Created without a canExecute delegate, so the command can always execute.
            _clearCommand = new DelegateCommand(ClearData);
            ContractorsSource = new ObservableCollection<ContractorDTO>(_contractorService.GetAllContractors());
            ContactsSource = new ObservableCollection<ContactDTO>(_contactsApplicationService.GetAllContactDtos());
            // Articles whose ArticleType is Register are filtered out, so ArticleId can never be
            // chosen from them here. ArticleCode stays a separate free-text criterion.
            ArticlesSource = new ObservableCollection<ArticleDTO>(_offerArticleService.GetArticleDtosAll().Where(x=>x.ArticleType!=ArticleType.Register));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resets every criterion except Id through its setter, so bound controls refresh. Each
        /// setter is independent, so the order of these assignments does not matter.
        /// </summary>
        private void ClearData()
        {
            ContractorId = null;
            ContactId = null;
            DateFrom = null;
            DateTo = null;
            ValueFrom = null;
            ValueTo = null;
            ArticleCode = null;
            ArticleId = null;
        }

        #endregion
    }
}
