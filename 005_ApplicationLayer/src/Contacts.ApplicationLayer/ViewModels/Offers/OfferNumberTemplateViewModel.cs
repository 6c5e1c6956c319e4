/*
 * Edits the template from which offer numbers are built. The constructor reads the stored template
 * through the offer application service and keeps a copy as the baseline. Only then does it set
 * IsLoaded, so this first assignment does not mark the view dirty. Save writes the current text
 * back and moves the baseline to it, while Cancel restores the baseline text. The list of macros
 * that may appear in the template comes from the numeration service.
 */
using Contacts.Interfaces.ApplicationServices;
using PrilaDex.Common.Wpf.ViewModel;
using PrilaDex.Handel.BusinessLayer.DTO;
using PrilaDex.Handel.BusinessLayer.Services;
using Prism.Commands;
using PrilaDex.Common.Application;
using System.Collections.Generic;
using System.Windows.Input;

namespace Contacts.ApplicationLayer.ViewModels.Offers
{
    public class OfferNumberTemplateViewModel : ViewModelBase
    {
        #region Fields

        private readonly IOfferApplicationService _offerApplicationService;
        private readonly NumerationService _numerationService;
        private string _originalNumberTemplate;
        
        private ICommand _saveCommand;
        private ICommand _cancelCommand;

        private string _numberTemplate;

        #endregion Fields

        #region Ctor

        public OfferNumberTemplateViewModel(IOfferApplicationService offerApplicationService,NumerationService numerationService)
        {
            _offerApplicationService = offerApplicationService;
            _numerationService = numerationService;
            _saveCommand = new DelegateCommand(Save);
            _cancelCommand = new DelegateCommand(Cancel);
            // Must run before IsLoaded becomes true; otherwise the NumberTemplate setter would set
            // IsDirty for the value just read from storage.
            InitialzeViewWithData();
            IsLoaded = true;
        }
        
        #endregion

        #region Public Properties

        public bool IsLoaded { get; set; }
        private bool _isDirty { get; set; }

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
                OnPropertyChanged("IsDirty");
            }
        }

        private void Cancel()
        {
            NumberTemplate = _originalNumberTemplate;
        }

        private void InitialzeViewWithData()
        {
            NumberTemplate = _offerApplicationService.GetOfferNumberTemplate();
            _originalNumberTemplate = NumberTemplate;
        }

        public string HeaderInfo
        {
            get { return "Szablon numeru oferty"; }
        }

        /// <summary>
        /// The baseline and the dirty flag are updated only after SaveOfferNumberTemplate returns,
        /// so if it throws both keep their previous values.
        /// </summary>
        private void Save()
        {
            _offerApplicationService.SaveOfferNumberTemplate(NumberTemplate);
            _originalNumberTemplate = NumberTemplate;
            IsDirty = false;
        }

        public string NumberTemplate
        {
            get
            {
                return _numberTemplate;
            }
            // Every assignment after loading marks the view dirty, even one that sets the same
            // text again.
            set
            {
                _numberTemplate = value;
                if (IsLoaded)
                {
                    IsDirty = true;
                }
                OnPropertyChanged("NumberTemplate");
            }
        }

        /// <summary>
        /// Asks the numeration service on each read instead of caching the list.
        /// </summary>
        public List<Macro> NumberTemplateMacros
        {
            get
            {
                return _numerationService.GetAvaialbleMacros();              
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return _saveCommand;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return _cancelCommand;
            }
        }

        #endregion
    }
}
