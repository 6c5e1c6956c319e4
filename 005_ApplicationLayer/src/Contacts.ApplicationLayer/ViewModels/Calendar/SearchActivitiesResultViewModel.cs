/*
 * Lists calendar activities that match the latest search and opens the chosen one in the
 * calendar's appointment editor. The search arrives as a list of predicates through SetResultList,
 * which the constructor hands out as the ReloadActivityListAction callback in
 * SearchFormSettingsArgs. The list is stored and re-run by ReloadList. Between OnLoaded and
 * OnUnloaded, storage changes and three aggregator events also trigger ReloadList, so the list
 * follows edits made elsewhere. OpenActivity maps the selected row back to a scheduler
 * appointment, adding it to the calendar when it is not loaded yet.
 */
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal.Implementations;
using Prism.Commands;
using Prism.Events;
using PrilaDex.App.Interfaces.Commands;
using PrilaDex.Common.Wpf.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Unity;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.ViewsInterfaces;

namespace Contacts.ApplicationLayer.ViewModels.Calendar
{
    public class SearchActivitiesResultViewModel : ViewModelBase
    {
        private readonly IUnityContainer _container;
        private readonly ICalendarApplicationService _calendarApplicationService;
        private readonly IEventAggregator _eventAggregator;

        private readonly IGlobalCalendar _calendar;

        /// <summary>
        /// Last predicate list received from the search form. It is null until SetResultList runs
        /// and is reused on each reload, so calendar changes re-run the same search.
        /// </summary>
        private List<Predicate<SchedulerActivity>> _actualQuery;
        private bool? _dialogResult;

        private string headerInfo = "Lista czynności";

        public SearchActivitiesResultViewModel(
            IUnityContainer container,
            ICalendarApplicationService calendarApplicationService,
            IEventAggregator eventAggregator,
            GlobalCalendarHelper globalCalendarHelper
        )
        {
            _container = container;
            _calendarApplicationService = calendarApplicationService;
            _eventAggregator = eventAggregator;

            // Fetched once here. Every appointment lookup and the edit form go through this
            // calendar's control and storage.
            _calendar = globalCalendarHelper.GetGlobalCalendar();
            // Resolved by its registration name, and placed as the only entry in ToolbarCommands.
            _openSearchActivityFormCommand = _container.Resolve<ICommandPlugin<SearchFormSettingsArgs>>("OpenSearchFormCommandPlugin");
            Activities = new ObservableCollection<SchedulerActivityDTO>();

            InitializeCommands();

            // Whoever receives these args calls SetResultList with new predicates.
            // SearchActivitiesViewModel.PrepeareQuery does so when its form is accepted.
            SearchFormSettingsArgs = new SearchFormSettingsArgs
            {
                ReloadActivityListAction = SetResultList
            };
        }

        /// <summary>
        /// Must be paired with OnUnloaded. The storage event is a plain .NET event, so each extra
        /// OnLoaded adds another handler and another ReloadList per change.
        /// </summary>
        public void OnLoaded()
        {

            _calendar.Control.Storage.AppointmentsChanged += OnAppointmentsChanged;
            _eventAggregator.GetEvent<PubSubEvent<AppointmentsChangedEvent>>().Subscribe(OnAppointmentsChanged);
            _eventAggregator.GetEvent<PubSubEvent<NewAppointmentsEvent>>().Subscribe(OnAppointmentsChanged);
            _eventAggregator.GetEvent<PubSubEvent<AppointmentsRemovedEvent>>().Subscribe(OnAppointmentsChanged);
        }

        public void OnUnloaded()
        {

            _calendar.Control.Storage.AppointmentsChanged -= OnAppointmentsChanged;
            _eventAggregator.GetEvent<PubSubEvent<AppointmentsChangedEvent>>().Unsubscribe(OnAppointmentsChanged);
            _eventAggregator.GetEvent<PubSubEvent<NewAppointmentsEvent>>().Unsubscribe(OnAppointmentsChanged);
            _eventAggregator.GetEvent<PubSubEvent<AppointmentsRemovedEvent>>().Unsubscribe(OnAppointmentsChanged);
        }

        /// <summary>
        /// Overload for the aggregator events. The payload is ignored and the whole list is
        /// rebuilt.
        /// </summary>
        private void OnAppointmentsChanged(object obj)
        {
            ReloadList();
        }

        /// <summary>
        /// Overload matching the storage AppointmentsChanged signature. It also just rebuilds the
        /// list.
        /// </summary>
        private void OnAppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            ReloadList();
        }

        private void InitializeCommands()
        {
            var commands = new List<ICommand> { _openSearchActivityFormCommand };
            ToolbarCommands = new ObservableCollection<ICommand>(commands);

            // The async lambda lets OpenActivity await adding an activity to the calendar before
            // the editor opens.
            _openActivityCommand = new DelegateCommand(async () => await OpenActivity());
            _closeWindowCommand = new DelegateCommand(CloseWindow);
        }

        private void CloseWindow()
        {
            DialogResult = false;
        }

        /// <summary>
        /// Finds the appointment for SelectedActivity in up to three steps, stopping at the first
        /// hit. It first tries a stored appointment with the same Id, then an exception occurrence
        /// of a recurring base appointment, then the card index's activity list, from which the
        /// calendar creates the appointment. Nothing happens when no row is selected.
        /// </summary>
        private async Task OpenActivity()
        {
            if (SelectedActivity == null)
            {
                return;
            }

            // Items with a null Id are skipped before the cast to int.
            var appointment = _calendar.Control.Storage.AppointmentStorage.Items.FirstOrDefault(x=>x.Id != null && (int)x.Id == SelectedActivity.Id);

            if (appointment == null)
            {
                //poszukujemy czynności powtarzającej
                foreach (var app in _calendar.Control.Storage.AppointmentStorage.Items.Where(x=>x.IsBase))
                {
                    if (app.HasExceptions)
                    {
                        // Only base appointments that have exceptions are searched. The first
                        // exception with the Id wins and ends the loop.
                        var exception = app.GetExceptions().FirstOrDefault(x => (int)x.Id == SelectedActivity.Id);
                        if (exception != null)
                        {
                            appointment = exception;
                            break;
                        }
                    }

                }
            }

            if (appointment == null)//appointment nie został odczytany podczas synchronizacji
            {
                // The storage's DataContext is cast to CalendarCardIndexViewModel to reach its
                // full activity list. The matching entry is then added to the calendar, and the
                // awaited result becomes the appointment.
                var activity = ((CalendarCardIndexViewModel)_calendar.Control.Storage.DataContext).SchedulerActivities.FirstOrDefault(x =>x.Id == SelectedActivity.Id);
                appointment = await _calendar.AddAndGetSchedulerActivity(activity);
            }

            _calendar.Control.ShowEditAppointmentForm(appointment);

        }

        /// <summary>
        /// Returns a fresh AppointmentInstance when the Id is 0. Otherwise it returns the first
        /// stored appointment with that Id, or null when none matches.
        /// </summary>
        public Appointment GetAppointment(SchedulerActivityDTO activity)
        {
            Appointment apt = new AppointmentInstance();
            if (activity.Id != 0)
            {
                apt = _calendar.Control.Storage.AppointmentStorage.Items.FirstOrDefault(x => (int)x.Id == activity.Id);
            }

            return apt;
        }

        private void SetResultList(List<Predicate<SchedulerActivity>> queryList)
        {
            _actualQuery = queryList;
            ReloadList();
        }

        /// <summary>
        /// Clears and refills the bound collection in place, so bindings keep the same instance.
        /// Activities whose Type is 4 are dropped from every result.
        /// </summary>
        private void ReloadList()
        {
            Activities.Clear();
            Activities.AddRange(_calendarApplicationService.GetFilteredActivities(_actualQuery).Where(x => x.Type != 4).ToList());
        }

        public SearchFormSettingsArgs SearchFormSettingsArgs { get; set; }
        public SchedulerActivityDTO SelectedActivity { get; set; }
        /// <summary>
        /// Raises a change only when the value differs. It starts null, so the first CloseWindow
        /// raises one notification and a repeated false raises none.
        /// </summary>
        public bool? DialogResult
        {
            get { return _dialogResult; }
            set
            {
                if (_dialogResult != value)
                {
                    _dialogResult = value;
                    OnPropertyChanged();
                }
            }
        }

        public string HeaderInfo
        {
            get
            {
                return headerInfo;
            }
            set
            {
                if (headerInfo != value)
                {
                    headerInfo = value;
                    OnPropertyChanged();
                }
            }
        }

        public ObservableCollection<ICommand> ToolbarCommands { get; set; }
        public ObservableCollection<SchedulerActivityDTO> Activities { get; set; }
        private readonly ICommand _openSearchActivityFormCommand;
        public ICommand OpenSearchActivityFormCommand
        {
            get
            {
                return _openSearchActivityFormCommand;
            }
        }
        private ICommand _openActivityCommand;
        public ICommand OpenActivityCommand
        {
            get
            {
                return _openActivityCommand;
            }
        }
        private ICommand _closeWindowCommand;
        public ICommand CloseWindowCommand
        {
            get
            {
                return _closeWindowCommand;
            }
        }
    }
}
