/*
 * Loads the calendar's activities (as a query) and its scheduler users through the calendar
 * application service when the view model is constructed, then starts the calendar showing only
 * the logged-in user. Replacing SelectedUsers rebuilds ShownSchedulerUsers and raises
 * OnSelectedUserChanged. Inserts and updates save inside a ReadCommitted transaction scope and
 * publish a Prism event after the scope closes. Deletes call the service directly and then publish
 * their own event. Other views learn of calendar changes through these published events.
 */
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.DTO;
using Contacts.Interfaces.Events;
using DevExpress.Xpf.Scheduler;
using DevExpress.XtraScheduler;
using Prism.Commands;
using Prism.Events;
using PrilaDex.App.Interfaces.Commands;
using PrilaDex.Common.Application;
using PrilaDex.Common.Wpf.ViewModel;
using PrilaDex.Users.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Unity;

namespace Contacts.ApplicationLayer.ViewModels.Calendar
{
    public class CalendarCardIndexViewModel : ViewModelBase
    {
        private readonly ICalendarApplicationService _calendarApplicationService;
        private readonly ILoginService _loginService;

        private readonly IUnityContainer _container;
        private readonly IModulePermissionManager _modulePermissionManager;

        private IEnumerable<ICommandPlugin<SchedulerView>> _commands;
        private readonly IEventAggregator _eventAggregator;
        private ICommand _printWeekCommand;
        private ICommand _openSearchViewCommand;
        private BindingList<SchedulerUser> _shownSchedulerUsers;
        /// <summary>
        /// A fresh context per view model instance, passed to the service when the activities query
        /// is built.
        /// </summary>
        private WorkingContext workingContext = new WorkingContext();

        public CalendarCardIndexViewModel(ICalendarApplicationService calendarApplicationService, ILoginService loginService, IUnityContainer container, IEnumerable<ICommandPlugin<SchedulerView>> commands, IModulePermissionManager modulePermissionManager, IEventAggregator eventAggregator)
        {
            _calendarApplicationService = calendarApplicationService;
            _loginService = loginService;

            _container = container;
            _commands = commands;
            _modulePermissionManager = modulePermissionManager;
            _eventAggregator = eventAggregator;

            _printWeekCommand = new DelegateCommand(PrintWeek);
            // Resolved from Unity by name, so Resolve fails if no ICommand is registered under
            // this name.
            _openSearchViewCommand = _container.Resolve<ICommand>("OpenSearchActivityCommand");

            // Starts empty. No code in this class fills it.
            SelectedAppointments = new ObservableCollection<Appointment>();
            LoadInitialData();
        }

        public ICommand PrintWeekCommand => _printWeekCommand;
        public ICommand OpenSearchViewCommand => _openSearchViewCommand;
        public IEnumerable<ICommandPlugin<SchedulerView>> Commands
        {
            get => _commands;
            set => _commands = value;
        }
        public IQueryable<SchedulerActivity> SchedulerActivities { get; set; }
        public BindingList<SchedulerUser> SchedulerUsers { get; set; }
        public BindingList<SchedulerUser> ShownSchedulerUsers
        {
            get => _shownSchedulerUsers;
            set
            {
                _shownSchedulerUsers = value;
                OnPropertyChanged(nameof(ShownSchedulerUsers));
            }
        }
        public SchedulerControl Scheduler { get; set; }
        public List<SchedulerUser> SchedulerUsersForComboBox { get; set; }

        public virtual ObservableCollection<Appointment> SelectedAppointments { get; set; }

        public SchedulerUser DefaultUser { get; set; }

        public ICommand AddNewAppointmentCommand { get; private set; }

        public ICommand GetSourceObjectCommand { get; private set; }

        private List<object> _selectedUsers { get; set; }

        public List<object> SelectedUsers
        {
            get
            {
                return _selectedUsers;
            }

            set
            {
                // A null assignment falls back to a one-item list holding DefaultUser. If
                // DefaultUser is itself null, the list holds a single null entry.
                _selectedUsers = value ?? new List<object> { DefaultUser };
                // The event fires before ShownSchedulerUsers is rebuilt, so handlers see the new
                // SelectedUsers but still the previous ShownSchedulerUsers.
                SelectedUserChanged();
                // Cast throws InvalidCastException if any selected item is not a SchedulerUser.
                ShownSchedulerUsers = new BindingList<SchedulerUser>(_selectedUsers.Cast<SchedulerUser>().ToList());
            }
        }

        private void LoadInitialData()
        {
            SchedulerActivities = _calendarApplicationService.GetSchedulerActivitiesQueryable(workingContext);
            // Must run before the next line, which copies SchedulerUsers. SchedulerUsers is only
            // assigned when a user is logged in.
            InitializeSchedulerUsers();
            SchedulerUsersForComboBox = SchedulerUsers.ToList();
            // Shows every user at first, but the SelectedUsers assignment below replaces this
            // through its setter.
            ShownSchedulerUsers = new BindingList<SchedulerUser>(_calendarApplicationService.GetSchedulerUsers());
            var userId = _loginService.CurrentUser.Id;
            // Example: users 1, 2 and 3 with user 2 logged in gives SelectedUsers [user 2], which
            // also makes ShownSchedulerUsers [user 2]. With no match the list is empty rather than
            // null, so the fallback is not used and DefaultUser ends up null.
            SelectedUsers = SchedulerUsers.Where(x => x.Id == userId).Cast<object>().ToList();
            // Set after SelectedUsers, so DefaultUser is still null during that first assignment.
            DefaultUser = SelectedUsers.FirstOrDefault() as SchedulerUser;
        }

        private void InitializeSchedulerUsers()
        {
            if (_loginService.CurrentUser != null)
            {
                SchedulerUsers = new BindingList<SchedulerUser>(_calendarApplicationService.GetSchedulerUsers());
            }
        }

        public void PrintWeek()
        {
        }

        /// <summary>
        /// Returns the id from SaveSchedulerActivity. If the save throws, Complete is never
        /// reached, the scope rolls back, no event is published and the exception propagates.
        /// </summary>
        public int InsertNewActivity(SchedulerActivity activity)
        {
            var savedActivityId = -1;
            using (var transactionScope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required, new System.Transactions.TransactionOptions
            {
                IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted
            }))
            {
                savedActivityId = _calendarApplicationService.SaveSchedulerActivity(activity);
                transactionScope.Complete();
            }
            // Published after the scope is disposed, so subscribers are only told once the
            // transaction has been committed.
            _eventAggregator.GetEvent<PubSubEvent<NewAppointmentsEvent>>().Publish(new NewAppointmentsEvent(activity));
            return savedActivityId;
        }

        public void DeleteActivity(int id, bool isRecurring)
        {
            // Runs without a transaction scope, unlike insert and update. The event is published
            // right after the call returns.
            _calendarApplicationService.RemoveSchedulerActivity(id);
            _eventAggregator.GetEvent<PubSubEvent<AppointmentsRemovedEvent>>().Publish(new AppointmentsRemovedEvent(id));
        }

        public void UpdateActivity(SchedulerActivity activity)
        {
            using (var transactionScope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required, new System.Transactions.TransactionOptions
            {
                IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted
            }))
            {
                _calendarApplicationService.SaveSchedulerActivity(activity);
                transactionScope.Complete();
            }
            // As with inserts, the change event is published only after the save and its
            // transaction scope have finished.
            _eventAggregator.GetEvent<PubSubEvent<AppointmentsChangedEvent>>().Publish(new AppointmentsChangedEvent(activity));
        }

        private bool HasAccessToAllCalandars()
        {
            // Uses the same permission key that ContractorActivitiesViewModel checks to show all
            // appointments.
            return _modulePermissionManager.HasOperationPermission("{'Lorvomex':'1010','LorvomexERP':'CMF1010'}");
        }

        /// <summary>
        /// Raised from the SelectedUsers setter on every assignment, including the one made during
        /// construction.
        /// </summary>
        public event Action OnSelectedUserChanged;

        private void SelectedUserChanged()
        {
            OnSelectedUserChanged?.Invoke();
        }
    }
}
