/*
 * Backs the activity filter form. It fills lookup lists for contractor, contact, user, activity
 * type and status, each led by a blank entry, and can lock one lookup to a value passed in by the
 * caller. On acceptance it turns the chosen values into predicates over SchedulerActivity.
 * SetFileterAction must run before PrepeareQuery, because it stores the SearchFormSettingsArgs
 * whose ReloadActivityListAction receives the predicate list. SearchFormSettingsArgs is the
 * hand-off between this form and the result list: it carries that callback, the locked field and
 * object, and the accepted flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Prism.Commands;
using PrilaDex.Common.Wpf.ViewModel;
using PrilaDex.Users.Interfaces.Services;

namespace Contacts.ApplicationLayer.ViewModels.Calendar
{
    public class SearchActivitiesViewModel : ViewModelBase
    {
        private readonly IContractorService _contractorService;
        private readonly IContactsApplicationService _contactsApplicationService;
        private readonly ICalendarApplicationService _calendarApplicationService;
        private readonly ILoginService _loginService;
        private readonly IModulePermissionManager _modulePermissionManager;

        /// <summary>
        /// Set only by SetFileterAction. PrepeareQuery reads its callback and sets its accepted
        /// flag.
        /// </summary>
        private SearchFormSettingsArgs _searchArgs;

        public SearchActivitiesViewModel(IContractorService contractorService, IContactsApplicationService contactsApplicationService, ICalendarApplicationService calendarApplicationService, ILoginService loginService, IModulePermissionManager modulePermissionManager)
        {
            _contractorService = contractorService;
            _contactsApplicationService = contactsApplicationService;
            _calendarApplicationService = calendarApplicationService;
            _loginService = loginService;
            _modulePermissionManager = modulePermissionManager;

            InitializeSources();

            ClearFieldsCommand = new DelegateCommand(ClearFields);
        }

        /// <summary>
        /// Resets the form to its blank state. Only lookups whose CanEdit flag is set go back to
        /// the first, blank entry, so a lookup locked by SetFileterAction keeps its value.
        /// </summary>
        private void ClearFields()
        {
            ActivityType = new ActivityType { Id = -1 };
            Status = string.Empty;
            DateFrom = null;
            DateTo = null;

            if (CanEditContact)
                Contact = ContactsSource.First();

            if (CanEditContractor)
                Contractor = ContractorsSource.First();

            if (CanEditUser)
                User = UsersSource.First();
        }

        /// <summary>
        /// Each list gets a blank item at index 0, which is also selected. The form therefore opens
        /// with no choice made, and ClearFields can return to it through First(). All three lookups
        /// start editable until SetFileterAction locks one.
        /// </summary>
        private void InitializeSources()
        {
            CanEditContractor = true;
            CanEditContact = true;
            CanEditUser = true;
            ContractorsSource = new ObservableCollection<ContractorDTO>(_contractorService.GetAllContractors());
            Contractor = new ContractorDTO();
            ContractorsSource.Insert(0, Contractor);

            ContactsSource = new ObservableCollection<ContactDTO>(_contactsApplicationService.GetAllContactDtos());
            Contact = new ContactDTO();
            ContactsSource.Insert(0, Contact);

            var currentUser = _loginService.CurrentUser;
            const string reclamationsOption = "{'Lorvomex':'1010','LorvomexERP':'CMF1010'}";
            // Users with this operation permission may pick any scheduler user. Others see only
            // themselves besides the blank entry.
            if (_modulePermissionManager.HasOperationPermission(reclamationsOption))
            {
                UsersSource = new ObservableCollection<SchedulerUser>(_calendarApplicationService.GetSchedulerUsers());
            }
            else
            {
                UsersSource = new ObservableCollection<SchedulerUser>(_calendarApplicationService.GetSchedulerUsers().Where(x=>x.Id == currentUser.Id));
            }
            
            User = new SchedulerUser();
            UsersSource.Insert(0, User);

            ActivityTypesSource = new ObservableCollection<ActivityType>(_calendarApplicationService.GetActivityTypes());
            // An Id of -1 marks the blank type, which PrepeareQuery treats as no type filter.
            ActivityType = new ActivityType { Id = -1 };
            ActivityTypesSource.Insert(0, ActivityType);

            // Statuses are the enum's names, so PrepeareQuery compares them with
            // Status.ToString(). The empty string at the top means any status.
            StatusesSource = new ObservableCollection<string>(Enum.GetNames(typeof(Status)));
            Status = string.Empty;
            StatusesSource.Insert(0, string.Empty);
        }

        public ObservableCollection<ICommand> ToolbarCommands { get; set; }

        public ObservableCollection<ContractorDTO> ContractorsSource { get; set; }
        public ObservableCollection<ContactDTO> ContactsSource { get; set; }
        public ObservableCollection<SchedulerUser> UsersSource { get; set; }
        public ObservableCollection<ActivityType> ActivityTypesSource { get; set; }
        public ObservableCollection<string> StatusesSource { get; set; }

        public ICommand ClearFieldsCommand { get; set; }

        private ContractorDTO _contactor;
        private bool _canEditContractor;
        public ContractorDTO Contractor
        {
            get
            {
                return _contactor;
            }
            set
            {
                _contactor = value;
                OnPropertyChanged();
            }
        }

        public bool CanEditContractor
        {
            get
            {
                return _canEditContractor;
            }
            set
            {
                _canEditContractor = value;
                OnPropertyChanged();
            }
        }

        private ContactDTO _contact;
        private bool _canEditContact;
        public ContactDTO Contact
        {
            get
            {
                return _contact;
            }
            set
            {
                _contact = value;
                OnPropertyChanged();
            }
        }

        public bool CanEditContact
        {
            get
            {
                return _canEditContact;
            }
            set
            {
                _canEditContact = value;
                OnPropertyChanged();
            }
        }

        public string HeaderInfo { get { return "Filtrowanie czynności"; } }

        private SchedulerUser _user;
        private bool _canEditUser;

        public SchedulerUser User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
                OnPropertyChanged();
            }
        }

        public bool CanEditUser
        {
            get
            {
                return _canEditUser;
            }
            set
            {
                _canEditUser = value;
                OnPropertyChanged();
            }
        }

        private ActivityType _activityType;

        public ActivityType ActivityType
        {
            get
            {
                return _activityType;
            }
            set
            {
                _activityType = value;
                OnPropertyChanged();
            }
        }

        private string _status;

        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                OnPropertyChanged();
            }
        }

        private DateTime? _dateFrom;

        public DateTime? DateFrom
        {
            get
            {
                return _dateFrom;
            }
            set
            {
                _dateFrom = value;
                OnPropertyChanged();
            }
        }

        private DateTime? _dateTo;

        public DateTime? DateTo
        {
            get
            {
                return _dateTo;
            }
            set
            {
                _dateTo = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Locks at most one lookup, chosen by the HardwiredSearchField text: the matching item in
        /// its source is selected by Id and its CanEdit flag is cleared. An unknown field leaves
        /// every lookup editable. The args are kept either way.
        /// </summary>
        public void SetFileterAction(SearchFormSettingsArgs args)
        {
            _searchArgs = args;

            if (args.HardwiredSearchField == "SchedulerAppointmentContractors")
            {
                var contractorDto = args.HardwiredObject as ContractorDTO;
                // The null check sits inside the predicate, so a HardwiredObject of another type
                // matches nothing and Contractor becomes null.
                Contractor = ContractorsSource.FirstOrDefault(x => contractorDto != null && x.Id == contractorDto.Id);
                CanEditContractor = false;
                return;
            }

            if (args.HardwiredSearchField == "Contacts")
            {
                var contactDto = args.HardwiredObject as ContactDTO;
                Contact = ContactsSource.FirstOrDefault(x => contactDto != null && x.Id == contactDto.Id);
                CanEditContact = false;
                return;
            }

            if (args.HardwiredSearchField == "SchedulerUser")
            {
                var user = args.HardwiredObject as PrilaDex.Users.Interfaces.DTO.User;
                // Unlike the other two branches, a user not found in the list falls back to the
                // blank first entry.
                User = UsersSource.FirstOrDefault(x => user != null && x.Id == user.Id) ?? UsersSource.First();
                CanEditUser = false;
            }

        }

        /// <summary>
        /// Builds one predicate per filled field and passes the list to the callback. Fields at
        /// their blank values add nothing: an empty Status, a type Id of -1, a contact, contractor
        /// or user Id of 0, and null dates.
        /// </summary>
        public void PrepeareQuery()
        {
            var list = new List<Predicate<SchedulerActivity>>();

            var currentUser = _loginService.CurrentUser;
            const string reclamationsOption = "{'Lorvomex':'1020','LorvomexERP':'CMF1020'}";
            // Without this second operation permission, results are limited to activities whose
            // SchedulerUserId is the current user or whose SchedulerUsersCustomField list contains
            // that Id.
            if (!_modulePermissionManager.HasOperationPermission(reclamationsOption))
                list.Add(a => a.SchedulerUserId == currentUser.Id || ((List<object>)a.SchedulerUsersCustomField).Contains(currentUser.Id));

            if (!string.IsNullOrEmpty(Status))
                list.Add(a => a.Status.ToString() == Status);

            if (ActivityType.Id != -1)
                list.Add(a => a.ActivityType.Id == ActivityType.Id);

            if (Contact.Id != 0)
                list.Add(a => a.Contacts.Any(x => x.ContactId == Contact.Id));

            if (Contractor.Id != 0)
                list.Add(a => a.SchedulerAppointmentContractors.Any(x => x.ContractorId == Contractor.Id));

            // The user filter checks only the custom field list, not SchedulerUserId.
            if (User.Id != 0)
                list.Add(a => ((List<object>)a.SchedulerUsersCustomField).Contains(User.Id));

            if (DateFrom != null)
                list.Add(a => a.StartDate >= DateFrom.Value);

            // One day is added so the end date is inclusive. A DateTo at midnight of day D keeps
            // activities ending any time on D, because the bound is midnight of D+1.
            if (DateTo != null)
                list.Add(a => a.EndDate < DateTo.Value.AddDays(1));

            // The callback runs before FormIsAccepted is set, so the result list has already
            // reloaded when the flag turns true.
            _searchArgs.ReloadActivityListAction.Invoke(list);
            _searchArgs.FormIsAccepted = true;
        }
    }

    /// <summary>
    /// Mutable fields shared by two parties: the result list supplies the callback, and the filter
    /// form reads the locked field and sets the flag.
    /// </summary>
    public class SearchFormSettingsArgs
    {
        public Action<List<Predicate<SchedulerActivity>>> ReloadActivityListAction;
        /// <summary>
        /// SetFileterAction recognises SchedulerAppointmentContractors, Contacts and SchedulerUser.
        /// HardwiredObject must be the matching DTO type to select anything.
        /// </summary>
        public string HardwiredSearchField;
        public object HardwiredObject;
        public bool FormIsAccepted;
    }
}
