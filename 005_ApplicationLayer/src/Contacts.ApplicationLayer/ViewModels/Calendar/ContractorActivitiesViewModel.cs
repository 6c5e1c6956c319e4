/*
 * Lists one contractor's activities by reading the appointments already held in the shared global
 * calendar control's storage rather than querying the service. Each appointment is filtered by
 * calendar permission and by its contractor custom field. Inserted or changed appointments in that
 * storage re-run the filter. Opening and adding go through the calendar's own edit form. Removal
 * asks for confirmation, deletes saved activities through the service and unsaved ones straight
 * from storage, then drops them from Activities. SetContarctorById has to be called before the
 * list shows anything, because the contractor id stays 0 until then.
 */
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using PrilaDex.App.Interfaces.Commands;
using Contacts.Interfaces.ViewsInterfaces;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal.Implementations;
using Prism.Commands;
using PrilaDex.Common.Interfaces;
using PrilaDex.Users.Interfaces.DTO;
using PrilaDex.Users.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Input;
using Unity;

namespace Contacts.ApplicationLayer.ViewModels.Calendar
{
    public class ContractorActivitiesViewModel
    {
        private readonly ICalendarApplicationService _calendarApplicationService;
        private readonly IUnityContainer _container;
        private readonly IModulePermissionManager _modulePermissionManager;
        private readonly IShowMessage _showMessageService;
        private readonly IUsersService _usersService;
        private readonly IGlobalCalendar _calendar;
        /// <summary>
        /// Captured once at construction. A later change of logged-in user is not seen.
        /// </summary>
        private User _loggedUser;

        /// <summary>
        /// Result of a one-time permission check. CanRemoveAppointment and BuildMessage read it.
        /// </summary>
        private bool _hasPermissonToAllEvents;
        private int _contractorId;

        public ContractorActivitiesViewModel(ICalendarApplicationService calendarApplicationService, IUnityContainer container, ILoginService loginService, IModulePermissionManager modulePermissionManager, IShowMessage showMessageService, IUsersService usersService, GlobalCalendarHelper globalCalendarHelper)
        {
            _calendarApplicationService = calendarApplicationService;
            _container = container;
            _modulePermissionManager = modulePermissionManager;
            _showMessageService = showMessageService;
            _usersService = usersService;
            _loggedUser = loginService.CurrentUser;

            // The calendar control and its storage are shared, so the subscriptions below react to
            // edits made anywhere in the calendar.
            _calendar = globalCalendarHelper.GetGlobalCalendar();

            InitializeFields();
        }

        private void InitializeFields()
        {
            _hasPermissonToAllEvents = _modulePermissionManager.HasOperationPermission("{'Lorvomex':'1020','LorvomexERP':'CMF1020'}");

            // Only insert and change events are subscribed. Removal does not reload the grid, so
            // RemoveActivity updates Activities itself.
            _calendar.Control.Storage.AppointmentsInserted += OnAppointmentsChanged;
            _calendar.Control.Storage.AppointmentsChanged += OnAppointmentsChanged;

            Activities = new ObservableCollection<SchedulerActivity>();
            SelectedActivities = new ObservableCollection<SchedulerActivity>();
            _openActivityCommand = new DelegateCommand(OpenActivity);
            InitializeToolbarCommands();
        }

        public string HeaderInfo => "Lista czynności kontrahenta";

        private void OnAppointmentsChanged(object sender, PersistentObjectsEventArgs persistentObjectsEventArgs)
        {
            ReloadGrid(_contractorId);
        }

        private void InitializeToolbarCommands()
        {
            // Resolved by name from Unity. The plugins are stored as plain ICommand for the
            // toolbar binding.
            var list = new List<ICommand>
            {
                _container.Resolve<ICommandPlugin<SchedulerActivity>>("ContractorNewActivityCommand"),
                _container.Resolve<ICommandPlugin<SchedulerActivity>>("ContractorRemoveActivityCommand")
            };

            ToolbarCommands = new ObservableCollection<ICommand>(list);
        }

        private void OpenActivity()
        {
            // Only the first selected activity is opened.
            var activity = SelectedActivities.FirstOrDefault();
            if (activity == null)
            {
                return;
            }

            Appointment appointment;

            // Id 0 marks an activity that has not been saved. It is matched to the last storage
            // item, and Last throws if storage is empty.
            if (activity.Id == 0) //new appointment
            {
                appointment = _calendar.Control.Storage.AppointmentStorage.Items.Last();
            }
            else
            {
                // Items with a null Id are never saved, so they are skipped before the unboxing
                // cast to int.
                appointment = _calendar.Control.Storage.AppointmentStorage.Items.FirstOrDefault(x => x.Id != null && (int)x.Id == (SelectedActivities.FirstOrDefault()).Id);

                if (appointment == null)
                {
                    // Appointments not found at top level may be changed occurrences of a
                    // recurring series, which storage keeps as exceptions of the pattern. The
                    // first exception whose id matches is used.
                    var recurringAppointment = _calendar.Control.Storage.AppointmentStorage.Items.Where(x => x.IsBase);
                    foreach (var recAppointment in recurringAppointment)
                    {
                        if (recAppointment.HasExceptions)
                        {
                            var modifiedOccurence = recAppointment.GetExceptions().FirstOrDefault(x => (int)x.Id == activity.Id);
                            if (modifiedOccurence != null)
                            {
                                appointment = modifiedOccurence;
                                break;
                            }
                        }
                    }
                }
            }

            _calendar.Control.ShowEditAppointmentForm(appointment);
        }

        public void SetContarctorById(int contactorId)
        {
            _contractorId = contactorId;
            ReloadGrid(_contractorId);
        }

        /// <summary>
        /// Rebuilds the list from the storage's current contents, filtered by the _contractorId
        /// field.
        /// </summary>
        private void ReloadGrid(int contactorId)
        {
            Activities.Clear();
            Activities.AddRange(GetContactsActivities());
        }

        private List<SchedulerActivity> GetContactsActivities()
        {
            var result = new List<SchedulerActivity>();

            IEnumerable<Appointment> appointments;
            // With this permission every stored appointment is considered. Without it, only
            // appointments whose user list contains the logged-in user are considered.
            if (_modulePermissionManager.HasOperationPermission("{'Lorvomex':'1010','LorvomexERP':'CMF1010'}"))
            {
                appointments = _calendar.Control.Storage.AppointmentStorage.Items;
            }
            else
            {
                appointments = _calendar.Control.Storage.AppointmentStorage.Items.Where(UserHasPermissionToSchedulerActivity);
            }

            result.AddRange(appointments.Select(x =>
            {
                // The mapped SchedulerUser is overwritten with readable login text for display.
                var schedulerActivity = _calendar.MapAppointmentInstanceToSchedulerActivity(x as AppointmentInstance);
                schedulerActivity.SchedulerUser = GetSchedulerUsersText(x as AppointmentInstance);
                return schedulerActivity;
            }));

            // Keeps activities whose contractor list contains this contractor. For example, a
            // field of [5, 9] with contractor 9 is kept. The cast throws if the field is not a
            // List<object>.
            return result.Where(x => ((List<object>)x.ContractorsCustomField).Any(y => (int)y == _contractorId)).ToList();
        }

        private string GetSchedulerUsersText(AppointmentInstance appointmentInstance)
        {
            var schedulerUsersCustomField = appointmentInstance.CustomFields["SchedulerUsersCustomField"] as List<object>;
            // Resolves each id through the users service, one lookup per id. For example, ids [3,
            // 7] become the two logins joined as "login3; login7".
            return string.Join("; ", schedulerUsersCustomField.Select(x => _usersService.GetUserLoginById((int)x)));
        }

        private bool UserHasPermissionToSchedulerActivity(Appointment appointment)
        {
            // Cast<int> unboxes the stored ids, so the field must hold boxed ints.
            return (appointment.CustomFields["SchedulerUsersCustomField"] as List<object>).Cast<int>().Contains(_loggedUser.Id);
        }

        public ObservableCollection<SchedulerActivity> Activities { get; set; }
        public ObservableCollection<SchedulerActivity> SelectedActivities { get; set; }

        public ObservableCollection<ICommand> ToolbarCommands { get; set; }

        private ICommand _openActivityCommand;
        public ICommand OpenActivityCommand => _openActivityCommand;

        public void AddNewActivity()
        {
            // Created in the shared storage's factory with a one-hour default slot starting now.
            Appointment appointment = _calendar.Control.Storage.AppointmentStorage.CreateAppointment(AppointmentType.Normal);
            appointment.Start = DateTime.Now;
            appointment.Duration = TimeSpan.FromHours(1);
            // Pre-set so that, once saved, the activity passes the contractor filter in
            // GetContactsActivities.
            appointment.CustomFields["ContractorsCustomField"] = new List<object> { _contractorId };

            _calendar.Control.ShowEditAppointmentForm(appointment);
        }

        public void RemoveActivity()
        {
            // Computed before asking so the message can count activities the user may not remove.
            var appointmentsWithoutPermissionToRemove = SelectedActivities.Where(x => !CanRemoveAppointment(x)).ToList();
            var message = BuildMessage(appointmentsWithoutPermissionToRemove);

            // The question appears only when something is selected. If nothing is removable,
            // answering Yes removes nothing.
            if (SelectedActivities.Count > 0 && _showMessageService.ShowQuestion(message, "Usuwanie czynności z kontaktu", null) == MessageResult.Yes)
            {
                // The ToList copy means later changes to SelectedActivities do not affect the
                // loop.
                var appDifference = SelectedActivities.Except(appointmentsWithoutPermissionToRemove).ToList();
                for(var i = appDifference.Count - 1; i >= 0; i--)
                {
                    var deletedId = appDifference[i].Id;
                    // Unsaved activities have no database row, so the last storage item with a
                    // null Id is deleted instead of calling the service.
                    if (deletedId != 0)
                    {
                        _calendarApplicationService.RemoveSchedulerActivity(deletedId);
                    }
                    else //for new appointments
                    {
                        _calendar.Control.Storage.AppointmentStorage.Items.LastOrDefault(x => x.Id == null)?.Delete();
                    }
                    Activities.Remove(appDifference[i]);
                }
            }
        }

        private bool CanRemoveAppointment(SchedulerActivity activity)
        {
            // Removal is allowed for the activity's own assignee or for holders of the all-events
            // permission.
            var isAssignedTo = activity.SchedulerUserId == _loggedUser.Id;
            return isAssignedTo || _hasPermissonToAllEvents;
        }

        /// <summary>
        /// Example without the all-events permission: 3 selected with 1 not allowed gives a line
        /// reporting 1 forbidden activity, then a question counting 2. With the permission, a
        /// single selection gets the plain question and larger selections get the question with the
        /// count.
        /// </summary>
        private string BuildMessage(List<SchedulerActivity> appointmentsWithoutPermissionToRemove)
        {
            var sb = new StringBuilder();

            if (!_hasPermissonToAllEvents)
            {
                if (appointmentsWithoutPermissionToRemove.Count > 0)
                {
                    sb.AppendLine("Nie masz uprawnień do usunięcia " + appointmentsWithoutPermissionToRemove.Count + " czynności.");
                }

                // When every selected activity is forbidden, no question is appended and only the
                // refusal line remains.
                if ((SelectedActivities.Count - appointmentsWithoutPermissionToRemove.Count) > 0)
                {
                    // AppendLine puts the count on the line after the question's opening words.
                    sb.AppendLine("Czy na pewno chcesz usunąć ");
                    sb.Append(SelectedActivities.Count - appointmentsWithoutPermissionToRemove.Count);
                    sb.Append(" czynności?");
                }
            }
            else if (SelectedActivities.Count == 1)
            {
                sb.AppendLine("Czy na pewno chcesz usunąć czynność?");
            }
            else
            {
                // Same layout as above, but counting the whole selection, since every item may be
                // removed.
                sb.AppendLine("Czy na pewno chcesz usunąć ");
                sb.Append(SelectedActivities.Count);
                sb.Append("?");
            }

            return sb.ToString();
        }
    }
}
