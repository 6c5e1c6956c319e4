/*
 * Backs the activities tab of a contact's detail view by reading appointments from a global
 * scheduler for the DateFrom to DateTo window. It keeps only appointments linked to the current
 * contact and drops tasks. Unless the user may see all calendars, it also keeps only appointments
 * the user is assigned to. SetContact supplies the contact, and RegisterEvents and DisposeEvents
 * pair a Prism event subscription with adding and removing the contact from the calendar's
 * activity query. Opening, adding and removing all map SchedulerActivity rows back to Appointment
 * objects held in the calendar's storage.
 */
using Contacts.BusinessLayer.Enums;
using Contacts.BusinessLayer.Model;
using Contacts.BusinessLayer.Services;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.ViewModelsInterfaces;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal.Implementations;
using DevExpress.XtraScheduler.Services;
using DevExpress.XtraScheduler.Xml;
using Prism.Commands;
using Prism.Events;
using PrilaDex.App.Interfaces.Commands;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Wpf.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Unity;
using Unity.Registration;
using Unity.Resolution;
using Contacts.BusinessLayer.Model.SchedulerStorage;
using Contacts.Interfaces;
using Contacts.Interfaces.ApplicationServices;
using PrilaDex.Users.Interfaces.DTO;
using PrilaDex.Users.Interfaces.Services;
using Contacts.ApplicationLayer.Command.Contacts;

namespace Contacts.ApplicationLayer.ViewModels.Contacts
{
    /// <summary>
    /// Implements IContactPartialViewModel, so a contact details host drives it through SetContact,
    /// Refresh, SetParentViewModel and the event registration pair.
    /// </summary>
    public class ContactDetailsActivitiesViewModel : ViewModelBase, IContactPartialViewModel
    {
        #region Fields
        private readonly IShowMessage _showMessageService;
        private readonly IUsersService _usersService;
        private readonly ILoginService _loginService;
        private readonly IModulePermissionManager _modulePermissionManager;
        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Obtained once in the constructor; every appointment lookup, deletion and edit form in
        /// this class goes through its Control and Storage.
        /// </summary>
        private readonly global::Contacts.Interfaces.ViewsInterfaces.IGlobalCalendar _calendar;

        private ViewModelBase _parentVM;
        private User _currentUser;

        /// <summary>
        /// Both permission flags are computed once in InitializeFields and are not re-evaluated
        /// afterwards.
        /// </summary>
        private bool _hasPermissonToAllEvents;
        private bool _hasPermissonToAllCalendars;
        private Contact _contact;
        private ObservableCollection<ICommand> _toolbarCommands;
        private bool _isTabVisible;
        /// <summary>
        /// The window bounds used for every storage query; set directly at construction and
        /// afterwards only through the validating DateFrom and DateTo setters.
        /// </summary>
        private DateTime _dateFrom;
        private DateTime _dateTo;
        private ICommand _openActivityCommand;
        #endregion

        #region Ctor
        public ContactDetailsActivitiesViewModel(IShowMessage showMessageService,
            IUsersService usersService, ILoginService loginService, IModulePermissionManager modulePermissionManager, IUnityContainer container, IEventAggregator eventAggregator, GlobalCalendarHelper globalCalendarHelper)
        {
            _usersService = usersService;
            _loginService = loginService;
            _modulePermissionManager = modulePermissionManager;
            _container = container;
            _eventAggregator = eventAggregator;
            _calendar = globalCalendarHelper.GetGlobalCalendar();
            _showMessageService = showMessageService;

            InitializeFields();
            InitializeToolbarCommands();
        }

        private void InitializeFields()
        {
            // A placeholder contact, so RegisterEvents, DisposeEvents and the filters can read
            // ContactId before SetContact supplies the real one.
            _contact = new Contact();
            _currentUser = _loginService.CurrentUser;

            // The all-events flag is checked only when someone is logged in and otherwise stays
            // false, while the all-calendars flag is checked regardless.
            if (_loginService.CurrentUser != null)
            {
                _hasPermissonToAllEvents = _modulePermissionManager.HasOperationPermission("{'Lorvomex':'1020','LorvomexERP':'CMF1020'}");
            }
            _hasPermissonToAllCalendars = _modulePermissionManager.HasOperationPermission("{'Lorvomex':'1010','LorvomexERP':'CMF1010'}");

            Activities = new ObservableCollection<SchedulerActivity>();
            SelectedActivities = new ObservableCollection<SchedulerActivity>();

            _openActivityCommand = new DelegateCommand(OpenActivity);

            // A two-month window centred on the moment of construction. Assigning the fields
            // directly skips the setters, so no validation or refresh runs here.
            _dateFrom = DateTime.Now.AddMonths(-1);
            _dateTo = DateTime.Now.AddMonths(1);
        }

        private void InitializeToolbarCommands()
        {
            // Resolved by registration name from the Unity container, so a missing named
            // registration makes construction fail.
            var commands = new List<ICommand>
            {
                _container.Resolve<ICommandPlugin<SchedulerActivity>>("PlanNewActivityCommand"),
            };

            ToolbarCommands = new ObservableCollection<ICommand>(commands);
        }

        /// <summary>
        /// Returns rather than displays the list. It filters twice: first on the raw
        /// ContactsCustomField of each appointment, then on the Contacts collection of the mapped
        /// activity.
        /// </summary>
        private List<SchedulerActivity> GetContactsActivities()
        {
            var ret = new List<SchedulerActivity>();

            // Appointments with no ContactsCustomField value are skipped before the list cast is
            // attempted.
            var appointments =
                _calendar.Control.Storage.GetAppointments(DateFrom, DateTo).Where(a =>
                    a.CustomFields["ContactsCustomField"] != null &&
                    (a.CustomFields["ContactsCustomField"] as List<object>).Contains(_contact.ContactId));

            foreach (Appointment apt in appointments)
            {
                var activity = _calendar.MapAppointmentInstanceToSchedulerActivity(apt as AppointmentInstance);

                // Replaces the mapped user text with a "; "-joined list of logins built from the
                // appointment's scheduler users field.
                activity.SchedulerUser = GetSchedulerUsersText(apt as AppointmentInstance);

                ret.Add(activity);
            }

            // Users allowed to see all calendars get every linked non-task activity without the
            // per-user check.
            if (_hasPermissonToAllCalendars)
            {
                return ret.Where(x => x.Type != (int)ActivityType.Task && x.Contacts.Any(y => y.ContactId == _contact.ContactId))
                    .ToList();
            }
            else
            {
                var permissionFilteredActivities = new List<SchedulerActivity>();

                // Parses the XML-serialized resource id collection stored in each activity's
                // SchedulerUserIds.
                var serializer = new AppointmentResourceIdCollectionXmlPersistenceHelper(new ResourceIdCollection());

                foreach (var activity in ret)
                {
                    var ids = serializer.FromXml(activity.SchedulerUserIds) as ResourceIdCollection;

                    // Keeps an activity if the current user is among the parsed ids or is its
                    // single SchedulerUserId. For example, user 7 keeps an activity with ids {3,
                    // 7} but drops one with no ids and SchedulerUserId 5.
                    if ((ids == null || !ids.Contains(_loginService.CurrentUser.Id)) && (activity.SchedulerUserId == null || activity.SchedulerUserId != _loginService.CurrentUser.Id))
                        continue;

                    permissionFilteredActivities.Add(activity);
                }

                // Tasks are excluded in both branches, so the tab lists only non-task activity
                // types.
                return permissionFilteredActivities.Where(x => x.Type != (int)ActivityType.Task && x.Contacts.Any(y => y.ContactId == _contact.ContactId))
                    .ToList();
            }
        }

        /// <summary>
        /// Applies the same permission and contact filtering as GetContactsActivities, but without
        /// the custom-field pre-filter. It writes straight into Activities and leaves
        /// _contact.SchedulerActivities unchanged.
        /// </summary>
        private void RefreshContactActivities()
        {
            var ret = new List<SchedulerActivity>();
            var dispatcher = Application.Current.Dispatcher;

            // When the scheduler reports that data refresh is not allowed, it returns before
            // clearing, so the grid keeps its previous rows.
            if (!_calendar.Control.GetService<ISchedulerStateService>().IsDataRefreshAllowed)
                return;

            var appointments = _calendar.Control.Storage.GetAppointments(DateFrom, DateTo);

            foreach (Appointment apt in appointments)
            {
                var activity = _calendar.MapAppointmentInstanceToSchedulerActivity(apt as AppointmentInstance);

                activity.SchedulerUser = GetSchedulerUsersText(apt as AppointmentInstance);

                ret.Add(activity);
            }

            // Clearing first means a refresh replaces rows instead of appending duplicates.
            Activities.Clear();

            if (_hasPermissonToAllCalendars)
            {
                Activities.AddRange(ret.Where(x => x.Type != (int)ActivityType.Task &&
                    x.Contacts.Any(y => y.ContactId == _contact.ContactId)).ToList());
            }
            else
            {
                var permissionFilteredActivities = new List<SchedulerActivity>();

                var serializer = new AppointmentResourceIdCollectionXmlPersistenceHelper(new ResourceIdCollection());

                foreach (var activity in ret)
                {
                    var ids = serializer.FromXml(activity.SchedulerUserIds) as ResourceIdCollection;

                    if ((ids == null || !ids.Contains(_loginService.CurrentUser.Id)) && (activity.SchedulerUserId == null || activity.SchedulerUserId != _loginService.CurrentUser.Id))
                        continue;

                    permissionFilteredActivities.Add(activity);
                }

                Activities.AddRange(permissionFilteredActivities.Where(x => x.Type != (int)ActivityType.Task && x.Contacts.Any(y => y.ContactId == _contact.ContactId)).ToList());
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// The setter raises no change notification; the collection is assigned only during
        /// construction.
        /// </summary>
        public ObservableCollection<ICommand> ToolbarCommands
        {
            get => _toolbarCommands;
            set
            {
                _toolbarCommands = value;
            }
        }
        #endregion

        #region IContactPartialViewModel implementation

        /// <summary>
        /// Subscribes to storage refreshes and registers the current contact id with the calendar
        /// query. Pair it with DisposeEvents so the handler and the query entry are released.
        /// </summary>
        public void RegisterEvents()
        {
            _eventAggregator.GetEvent<PubSubEvent<AppointmentsStorageRefreshedEvent>>().Subscribe(OnAppointmentSourceRefreshed);

            _calendar.AddContactToActivitesQuery(_contact.ContactId);
        }

        private void OnAppointmentSourceRefreshed(AppointmentsStorageRefreshedEvent obj)
        {
            // Only refresh events flagged IsSingleton reload the grid; all others are ignored.
            if(obj.IsSingleton)
                RefreshContactActivities();
        }

        public void DisposeEvents()
        {
            // Unsubscribes the same method group it subscribed, and removes whichever contact id
            // is current at that moment from the calendar query.
            _eventAggregator.GetEvent<PubSubEvent<AppointmentsStorageRefreshedEvent>>().Unsubscribe(OnAppointmentSourceRefreshed);

            _calendar.RemoveContactFromActivitesQuery(_contact.ContactId);
        }

        /// <summary>
        /// Acts only on the first selected row. If the direct lookup finds nothing, it searches the
        /// exceptions of every recurring base appointment for a matching id.
        /// </summary>
        private void OpenActivity()
        {
            var activity = SelectedActivities.FirstOrDefault();

            if (activity == null)
                return;

            var apt = GetAppointment(SelectedActivities.FirstOrDefault());

            if (apt == null)
            {
                foreach (Appointment item in _calendar.Control.Storage.AppointmentStorage.Items.Where(x => x.IsBase))
                {
                    if (item.HasExceptions)
                    {
                        // Matches an exception by comparing its Id, cast to int, with the
                        // activity's Id; the first match ends the search.
                        Appointment occurence = item.GetExceptions().FirstOrDefault(x => (int)x.Id == activity.Id);

                        if (occurence != null)
                        {
                            apt = occurence;
                            break;
                        }
                    }
                }
            }

            if (apt != null)
            {
                _calendar.Control.ShowEditAppointmentForm(apt);
            }
        }

        /// <summary>
        /// Turns the user ids stored in the custom field into logins joined by "; ". For example,
        /// ids 3 and 8 become the two logins separated by a semicolon and a space.
        /// </summary>
        private string GetSchedulerUsersText(AppointmentInstance appointmentInstance)
        {
            var customFieldValues = appointmentInstance.CustomFields["SchedulerUsersCustomField"] as List<object>;
            return string.Join("; ", customFieldValues.Select(x => _usersService.GetUserLoginById((int)x)));
        }

        /// <summary>
        /// Treats -1, the conventional not-found index, as the activity being absent.
        /// </summary>
        private bool ActivityDoesntExists(int index)
        {
            return index == -1;
        }

        /// <summary>
        /// Resolves each activity to an appointment and mutates the caller's list so that,
        /// afterwards, activities[k] matches appointments[k]. It walks backwards so RemoveAt does
        /// not shift unvisited items, and Insert(0) restores forward order. For example, with [A,
        /// B, C] and B unresolved: C is inserted, then B is removed, then A is inserted, giving
        /// appointments [A, C] and activities [A, C].
        /// </summary>
        private AppointmentBaseCollection GetAppointmentsWithActivitiesSynchronization(List<SchedulerActivity> activities)
        {
            AppointmentBaseCollection appointments = new AppointmentBaseCollection();

            for (int i = activities.Count() - 1; i >= 0; i--)
            {
                var activity = activities[i];

                Appointment apt = null;

                // A stored activity with a pattern id is an exception found by the pattern's id
                // and its start time, while one without a pattern id is found by its own id.
                if (activity.Id != 0)
                {
                    if (activity.RecurrencePatternId != null)
                    {
                        var aptOccurence = _calendar.Control.Storage.AppointmentStorage.Items.FirstOrDefault(x => (int)x.Id == activity.RecurrencePatternId);

                        if (aptOccurence != null)
                        {
                            apt = aptOccurence.GetExceptions().FirstOrDefault(x => x.Start == activity.StartDate);
                        }
                    }
                    else
                    {
                        apt = _calendar.Control.Storage.AppointmentStorage.Items.FirstOrDefault(x => (int)x.Id == activity.Id);
                    }

                }
                else
                {
                    // An unsaved activity with a pattern id is a generated occurrence inside the
                    // window, matched by pattern id and start time. An activity with id 0 and no
                    // pattern resolves to nothing and is removed.
                    if (activity.RecurrencePatternId != null)
                    {
                        var occurences = _calendar.Control.Storage.GetAppointments(DateFrom, DateTo).Where(x => x.RecurrencePattern != null).ToList();

                        if (occurences.Any())
                        {
                            apt = occurences.FirstOrDefault(x => (int)x.RecurrencePattern.Id == activity.RecurrencePatternId && x.Start == activity.StartDate);
                        }
                    }
                }

                if (apt != null)
                {
                    appointments.Insert(0, apt);
                }
                else
                {
                    activities.RemoveAt(i);
                }
            }

            return appointments;
        }

        /// <summary>
        /// Uses the same resolution rules as the synchronizing variant, but skips unresolved
        /// activities and leaves the input untouched, so indexes need not line up.
        /// </summary>
        public AppointmentBaseCollection GetAppointments(IEnumerable<SchedulerActivity> activities)
        {
            AppointmentBaseCollection appointments = new AppointmentBaseCollection();

            foreach (var activity in activities)
            {
                if (activity.Id != 0)
                {
                    if (activity.RecurrencePatternId != null)
                    {
                        var aptOccurence = _calendar.Control.Storage.AppointmentStorage.Items.FirstOrDefault(x => (int)x.Id == activity.RecurrencePatternId);

                        if (aptOccurence != null)
                        {
                            var occurence = aptOccurence.GetExceptions().FirstOrDefault(x => x.Start == activity.StartDate);

                            if (occurence != null)
                                appointments.Add(occurence);
                        }
                    }
                    else
                    {
                        var apt = _calendar.Control.Storage.AppointmentStorage.Items.FirstOrDefault(x => (int)x.Id == activity.Id);

                        if (apt != null)
                            appointments.Add(apt);
                    }

                }
                else
                {
                    if (activity.RecurrencePatternId != null)
                    {
                        var occurences = _calendar.Control.Storage.GetAppointments(DateFrom, DateTo).Where(x => x.RecurrencePattern != null).ToList();

                        if (occurences.Any())
                        {
                            var apt = occurences.FirstOrDefault(x => (int)x.RecurrencePattern.Id == activity.RecurrencePatternId && x.Start == activity.StartDate);

                            if (apt != null)
                                appointments.Add(apt);
                        }
                    }
                }

            }

            return appointments;
        }

        /// <summary>
        /// A stored id is looked up directly, whether or not the activity is recurring;
        /// appointments with a null Id are skipped before the cast. A generated occurrence is
        /// matched by pattern id and start. Either lookup yields null when nothing matches.
        /// </summary>
        public Appointment GetAppointment(SchedulerActivity activity)
        {
            Appointment apt = new AppointmentInstance();

            if (activity.Id != 0)
            {
                apt = _calendar.Control.Storage.AppointmentStorage.Items.FirstOrDefault(x => x.Id != null && (int)x.Id == activity.Id);
            }
            else if (activity.RecurrencePatternId != null)
            {
                var occurences = _calendar.Control.Storage.GetAppointments(DateFrom, DateTo).Where(x => x.RecurrencePattern != null).ToList();

                if (occurences.Any())
                {
                    apt = occurences.FirstOrDefault(x => (int)x.RecurrencePattern.Id == activity.RecurrencePatternId && x.Start == activity.StartDate);
                }
            }

            return apt;
        }

        public void RemoveActivity()
        {

            // Splits the selection by CanRemoveAppointment. The warning is shown once, and removal
            // still proceeds for the permitted activities.
            var userHasNoPermisionActivities = SelectedActivities.Where(x => !CanRemoveAppointment(x)).ToList();

            if (userHasNoPermisionActivities.Count() > 0)
            {
                _showMessageService.ShowWarning("Nie masz uprawnieneń do usuwania nieswoich czynności.");
            }


            var userHasPermisionActivities = SelectedActivities.Except(userHasNoPermisionActivities).ToList();

            if (!userHasPermisionActivities.Any())
                return;

            // Besides building the appointment list, this also prunes unresolvable activities from
            // userHasPermisionActivities, which the branches below depend on.
            List<Appointment> appointments = GetAppointmentsWithActivitiesSynchronization(userHasPermisionActivities)
                .ToList();

            if (userHasPermisionActivities.Any())
            {
                // When every activity is recurring and at least one is a generated occurrence, it
                // asks for confirmation and deletes each resolved appointment, last first.
                if (userHasPermisionActivities.All(x => x.RecurrencePatternId != null) && userHasPermisionActivities.Any(x => x.Id == 0))
                {
                    if (_showMessageService.ShowQuestion("Czy na pewno chcesz usunąć zaznaczone czynności?") == MessageResult.Yes)
                    {
                        for (int i = appointments.Count - 1; i >= 0; i--)
                        {
                            appointments[i].Delete();
                        }
                    }
                }
            }

            // When all activities are stored recurring exceptions, it confirms, deletes them, and
            // returns without refreshing the grid.
            if (userHasPermisionActivities.All(x => x.Id != 0 && x.RecurrencePatternId != null))
            {
                if (_showMessageService.ShowQuestion("Czy na pewno chcesz usunąć zaznaczone czynności?") != MessageResult.Yes)
                    return;

                for (int i = appointments.Count - 1; i >= 0; i--)
                {
                    appointments[i].Delete();
                }

                return;
            }
            else if (userHasPermisionActivities.Any(x => x.Id != 0))
            {
                // In the mixed case, stored appointments are selected in the control and generated
                // occurrences are handed to the calendar as recurring deletions. Stored ones are
                // then removed from storage using the positional alignment built above.
                _calendar.Control.SelectedAppointments.AddRange(appointments);

                _calendar.SetAptRecurringToDelete(GetAppointments(userHasPermisionActivities.Where(x => x.Id == 0)).ToList());

                for (int i = userHasPermisionActivities.Count - 1; i >= 0; i--)
                {
                    if (userHasPermisionActivities[i].Id != 0)
                    {
                        _calendar.Control.Storage.AppointmentStorage.Items.Remove(appointments[i]);
                    }
                }
            }

            // Reloads the grid and then clears the calendar's pending-deletion list with an empty
            // one.
            RefreshContactActivities();

            _calendar.SetAptToDelete(new List<Appointment>());
        }

        /// <summary>
        /// Recurring activities may be removed only by their owner or by holders of the all-events
        /// permission. Non-recurring ones may also be removed by users listed in their scheduler
        /// user ids. For example, user 7 may remove a non-recurring activity with ids {7} but not a
        /// recurring one owned by user 5.
        /// </summary>
        private bool CanRemoveAppointment(SchedulerActivity activity)
        {
            if (activity.RecurrencePatternId != null)
            {
                return activity.SchedulerUserId == _currentUser.Id || _hasPermissonToAllEvents;
            }
            var ids = new AppointmentResourceIdCollectionXmlPersistenceHelper(new ResourceIdCollection()).FromXml(activity.SchedulerUserIds) as ResourceIdCollection;

            return activity.SchedulerUserId == _currentUser.Id || _hasPermissonToAllEvents || (ids != null && ids.Contains(_currentUser.Id));
        }

        /// <summary>
        /// Creates a one-hour normal appointment starting now, pre-linked to the contact and, if
        /// one is set, to its contractor. This method only opens it in the edit form; it does not
        /// add it to storage.
        /// </summary>
        public void AddNewActivity()
        {
            var apt = _calendar.Control.Storage.AppointmentStorage.CreateAppointment(AppointmentType.Normal);

            apt.Start = DateTime.Now;
            apt.Duration = TimeSpan.FromHours(1);
            apt.CustomFields["ContactsCustomField"] = new List<object> { _contact.ContactId };

            if (_contact.ContractorId != null)
            {
                apt.CustomFields["ContractorsCustomField"] = new List<object> { _contact.ContractorId };
            }

            _calendar.Control.ShowEditAppointmentForm(apt);
        }

        /// <summary>
        /// The new contact is registered with the calendar query before its activities are read,
        /// and the result is stored both on the contact and in the bound grid.
        /// </summary>
        public void SetContact(Contact contact)
        {
            _contact = contact;

            _calendar.AddContactToActivitesQuery(_contact.ContactId);

            _contact.SchedulerActivities = GetContactsActivities();

            Activities.Clear();
            Activities.AddRange(_contact.SchedulerActivities);

            // The tab is shown only for a saved contact with a positive id; for example, a new
            // contact with id 0 hides it.
            if (contact != null && contact.ContactId > 0)
                IsTabVisible = true;
            else
                IsTabVisible = false;


        }

        public void SetParentViewModel(ViewModelBase parent)
        {
            _parentVM = parent;
        }

        /// <summary>
        /// Re-reads through GetContactsActivities, which does not check IsDataRefreshAllowed the
        /// way RefreshContactActivities does.
        /// </summary>
        public void Refresh()
        {
            _contact.SchedulerActivities = GetContactsActivities();

            Activities.Clear();
            Activities.AddRange(_contact.SchedulerActivities);
        }

        public string HeaderInfo => "Czynności";

        public bool IsTabVisible
        {
            get => _isTabVisible;
            set
            {
                _isTabVisible = value;
                OnPropertyChanged("IsTabVisible");
            }
        }

        public DateTime DateFrom
        {
            get => _dateFrom;
            set
            {
                // A start later than the end is rejected with a warning and the field stays
                // unchanged; the check is skipped while DateTo is still MinValue. An accepted
                // value notifies the binding and reloads the grid.
                if (value > _dateTo && DateTo != DateTime.MinValue)
                {
                    _showMessageService.ShowWarning("Początek zakresu nie może być późniejszy niż koniec zakresu.");
                    return;
                }

                _dateFrom = value;
                OnPropertyChanged("DateFrom");

                RefreshContactActivities();
            }
        }

        public DateTime DateTo
        {
            get => _dateTo;
            set
            {
                // Mirrors the DateFrom rule: an end earlier than the start is refused unless
                // DateFrom is MinValue, and any accepted change reloads the grid.
                if (value < _dateFrom && DateFrom != DateTime.MinValue)
                {
                    _showMessageService.ShowWarning("Koniec zakresu nie może być wcześniejszy niż początek zakresu.");
                    return;
                }

                _dateTo = value;
                OnPropertyChanged("DateTo");

                RefreshContactActivities();
            }
        }

        public ObservableCollection<SchedulerActivity> Activities { get; set; }
        public ObservableCollection<SchedulerActivity> SelectedActivities { get; set; }
        public ICommand OpenActivityCommand => _openActivityCommand;

        #endregion

        /// <summary>
        /// Re-adds the same items after clearing, so bound views re-read every row even though the
        /// contents are unchanged.
        /// </summary>
        private void RefreshGrid()
        {
            var activities = Activities.ToList();

            Activities.Clear();
            Activities.AddRange(activities);
        }
    }
}
