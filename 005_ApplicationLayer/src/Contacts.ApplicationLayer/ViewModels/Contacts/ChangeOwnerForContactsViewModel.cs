/*
 * Lets the user choose one user as the new owner of a set of contacts and applies the change
 * through the contacts application service. The caller fills IdList with contact ids. The
 * constructor loads the owner choices from the users service. Setting Owner raises change
 * notifications for Owner and IsSaveEnabled, so a save control bound to IsSaveEnabled becomes
 * available once an owner is picked. SaveCommand sends IdList and the chosen owner's Id to the
 * service, then raises OnSaveSucceed so the host can react.
 */
using Contacts.BusinessLayer.DTOs;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Consts;
using Prism.Commands;
using PrilaDex.Common.Wpf.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Contacts.ApplicationLayer.ViewModels.Contacts
{
    public class ChangeOwnerForContactsViewModel : ViewModelBase
    {

		#region Constructor

		private readonly IContactsApplicationService _contactsAppService;
		private readonly IUsersService _usersService;
        private readonly ICommand _saveCommand;

        public ChangeOwnerForContactsViewModel(IContactsApplicationService contactsAppService, IUsersService usersService)
        {
			_contactsAppService = contactsAppService;
			_usersService = usersService;
            _saveCommand = new DelegateCommand(Save);

            // OwnersSource raises no change notification, so it is filled here in the constructor,
            // before any view can bind to it.
            InitializeSelects();
        }

		private void InitializeSelects()
		{
            OwnersSource = _usersService.GetAllUsers();
        }

        #endregion

        #region Commands

        public ICommand SaveCommand { get { return _saveCommand; } }

        #endregion

        #region Functions

        void Save()
        {
            // Owner must be non-null here, which is exactly the condition IsSaveEnabled reports.
            _contactsAppService.ChangeOwnerForContacts(IdList, Owner.Id);

            SaveSucced();
        }

		#endregion

		#region Events

		/// <summary>
		/// Raised only after ChangeOwnerForContacts has returned; if the service throws, no handler
		/// is called.
		/// </summary>
		public event Action OnSaveSucceed;

        void SaveSucced()
        {
            OnSaveSucceed?.Invoke();
        }

        #endregion

        #region ViewModelProperties

        public List<int> IdList { get; set; }
        public List<KeyValueDTO> OwnersSource { get; set; }
        public string ChangeOwnerHintText
        {
            get
            {
                // Gives empty text for a null or empty list, the singular hint for exactly one id
                // and the plural hint otherwise; e.g. 3 ids give ChangeManyContactsOwnerHint.
                return IdList == null || !IdList.Any() ? string.Empty
                    : IdList.Count != 1 ? Resourses.ChangeManyContactsOwnerHint : Resourses.ChangeContactOwnerHint;
            }
        }

        private KeyValueDTO _owner;
        public KeyValueDTO Owner
        {
            get { return _owner; }
            set
            {
                if(_owner != value)
                {
                    _owner = value;
                    OnPropertyChanged(nameof(Owner));
                    // IsSaveEnabled is computed from _owner, so it has to be announced again every
                    // time Owner changes.
                    OnPropertyChanged(nameof(IsSaveEnabled));
                }
            }
        }

        public bool IsSaveEnabled => _owner != null;

        #endregion

        #region Helper class
        public class OwnerDTO
        {
            public OwnerDTO(int id, string name)
            {
                Id = id;
                Name = name;
            }

            public int Id { get; set; }
            public string Name { get; set; }
        }

        #endregion
    }
}
