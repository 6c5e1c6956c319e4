// Stand-in for the CRM's calendar view (the WPF window with the DevExpress SchedulerControl, not in the repository) as far
// as the view models reach it: the global calendar (IGlobalCalendar). Its scheduler storage is bound to the calendar card
// index (CalendarCardIndexViewModel: its activities plus those of the contacts whose windows asked for them); appointments
// the user adds, changes or deletes in the scheduler go to the card index's InsertNewActivity / UpdateActivity /
// DeleteActivity, and the reminders manager watches the storage's reminder alerts.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Contacts.ApplicationLayer.ViewModels.Calendar;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.Managers;
using Contacts.Interfaces.ViewsInterfaces;
using DevExpress.Xpf.Scheduler;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal.Implementations;
using DevExpress.XtraScheduler.Xml;
using Prism.Events;

namespace Contacts.ApplicationLayer.Calendar
{
    /// <summary>
    /// Keeps a DevExpress SchedulerControl's appointment storage in step with the calendar card
    /// index. The constructor subscribes to the storage's insert, change and delete events, hands
    /// the control to the reminder manager and fills the storage once. RefreshStorage throws away
    /// every item and rebuilds it from the card index's activities merged with those of each
    /// contact in _queriedContacts, then publishes AppointmentsStorageRefreshedEvent. Fill and
    /// MapAppointmentInstanceToSchedulerActivity convert in opposite directions, carrying contacts,
    /// contractors and users as id lists in custom fields.
    /// </summary>
    public class GlobalCalendar : IGlobalCalendar
    {
        /// <summary>
        /// Keys of the id lists on each appointment. Fill writes these lists and GetIds reads them,
        /// so both must use the same keys.
        /// </summary>
        private const string ContactsCustomField = "ContactsCustomField";
        private const string ContractorsCustomField = "ContractorsCustomField";
        private const string SchedulerUsersCustomField = "SchedulerUsersCustomField";

        private readonly CalendarCardIndexViewModel _cardIndex;
        private readonly IContactsApplicationService _contactsApplicationService;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Because this is a list, the same contact can be added twice, and Remove drops only one
        /// occurrence. RefreshStorage applies Distinct, so a contact added twice and removed once
        /// stays merged.
        /// </summary>
        private readonly List<int> _queriedContacts = new List<int>();

        public GlobalCalendar(CalendarCardIndexViewModel cardIndex, IContactsApplicationService contactsApplicationService, IEventAggregator eventAggregator, IReminderManager reminderManager)
        {
            _cardIndex = cardIndex;
            _contactsApplicationService = contactsApplicationService;
            _eventAggregator = eventAggregator;

            // The handlers are attached before the first RefreshStorage call, so they see every
            // item added later.
            Control = new SchedulerControl();
            Control.Storage.DataContext = cardIndex;
            Control.Storage.AppointmentsInserted += OnAppointmentsInserted;
            Control.Storage.AppointmentsChanged += OnAppointmentsChanged;
            Control.Storage.AppointmentsDeleted += OnAppointmentsDeleted;
            reminderManager.RegisterEvents(Control);
            RefreshStorage();
        }

        public SchedulerControl Control { get; }

        public List<Appointment> AptRecurringToDelete { get; private set; } = new List<Appointment>();

        public List<Appointment> AptToDelete { get; private set; } = new List<Appointment>();

        /// <summary>
        /// A null Id becomes 0, and Status falls back to Otwarta when the custom field is missing
        /// or is not a Status. Contacts are resolved one id at a time through the service, and ids
        /// that resolve to null are dropped. User ids are kept twice: serialised to XML and as a
        /// plain list. The (int) casts require the stored ids to be boxed ints.
        /// </summary>
        public SchedulerActivity MapAppointmentInstanceToSchedulerActivity(AppointmentInstance appointment)
        {
            var contractorsIds = GetIds(appointment, ContractorsCustomField);
            var usersIds = new ResourceIdCollection();
            usersIds.AddRange(GetIds(appointment, SchedulerUsersCustomField));

            return new SchedulerActivity
            {
                Id = appointment.Id == null ? 0 : (int)appointment.Id,
                Type = (int)appointment.Type,
                StartDate = appointment.Start,
                EndDate = appointment.End,
                RecurrencePatternId = (int?)appointment.RecurrencePattern?.Id,
                Subject = appointment.Subject,
                Description = appointment.Description,
                Result = appointment.CustomFields["Result"] as string,
                Status = appointment.CustomFields["Status"] as Status? ?? Status.Otwarta,
                ActivityType = appointment.CustomFields["ActivityType"] as ActivityType,
                SchedulerUserId = appointment.CustomFields["SchedulerUserId"] as int?,
                SchedulerUserIds = new AppointmentResourceIdCollectionXmlPersistenceHelper(usersIds).ToXml(),
                SchedulerUsersCustomField = usersIds.ToList(),
                ContractorsCustomField = contractorsIds,
                Contacts = GetIds(appointment, ContactsCustomField).Select(x => _contactsApplicationService.GetById((int)x)).Where(x => x != null).ToList(),
                SchedulerAppointmentContractors = contractorsIds.Select(x => new SchedulerActivityContractor { ContractorId = (int)x }).ToList()
            };
        }

        /// <summary>
        /// The appointment is added synchronously, and the task returned is already completed.
        /// </summary>
        public Task<Appointment> AddAndGetSchedulerActivity(SchedulerActivity activity)
        {
            var appointment = CreateAppointment(activity);
            Control.Storage.AppointmentStorage.Items.Add(appointment);
            return Task.FromResult(appointment);
        }

        public void AddContactToActivitesQuery(int contactId)
        {
            _queriedContacts.Add(contactId);
            RefreshStorage();
        }

        public void RemoveContactFromActivitesQuery(int contactId)
        {
            _queriedContacts.Remove(contactId);
            RefreshStorage();
        }

        public void SetAptRecurringToDelete(List<Appointment> appointments)
        {
            AptRecurringToDelete = appointments;
        }

        public void SetAptToDelete(List<Appointment> appointments)
        {
            AptToDelete = appointments;
        }

        /// <summary>
        /// The card index's activities come first, and a contact's activity is appended only if no
        /// activity with its id is present yet. So for a duplicate id, the card index's copy wins.
        /// </summary>
        private void RefreshStorage()
        {
            var activities = _cardIndex.SchedulerActivities.ToList();
            foreach (var contactId in _queriedContacts.Distinct())
            {
                activities.AddRange(_contactsApplicationService.GetSchudlerActivitiesForContact(contactId).Where(x => activities.All(a => a.Id != x.Id)));
            }

            var items = Control.Storage.AppointmentStorage.Items;
            items.Clear();
            // Items are added in id order. An activity becomes a ChangedOccurrence exception only
            // if its pattern's id was already added, that is, if it is lower. Example: pattern 10,
            // then activity 12 with RecurrencePatternId 10, gives an exception of 10. An activity
            // 8 pointing at 10 finds nothing and is added as a standalone appointment.
            foreach (var activity in activities.OrderBy(x => x.Id))
            {
                var pattern = items.FirstOrDefault(x => activity.RecurrencePatternId != null && (int)x.Id == activity.RecurrencePatternId);
                if (pattern == null)
                {
                    items.Add(CreateAppointment(activity));
                }
                else
                {
                    Fill(pattern.CreateException(AppointmentType.ChangedOccurrence), activity);
                }
            }

            // Published after every rebuild, including the one done in the constructor.
            _eventAggregator.GetEvent<PubSubEvent<AppointmentsStorageRefreshedEvent>>().Publish(new AppointmentsStorageRefreshedEvent { IsSingleton = true });
        }

        private Appointment CreateAppointment(SchedulerActivity activity)
        {
            var appointment = Control.Storage.AppointmentStorage.CreateAppointment((AppointmentType)activity.Type);
            Fill(appointment, activity);
            return appointment;
        }

        /// <summary>
        /// The duration is end minus start. Id lists are stored as List&lt;object&gt; because
        /// GetIds recovers them only in that type. Appointment.Id is always set, to 0 for an
        /// unsaved activity, so it is never null afterwards.
        /// </summary>
        private static void Fill(Appointment appointment, SchedulerActivity activity)
        {
            var usersIds = (ResourceIdCollection)new AppointmentResourceIdCollectionXmlPersistenceHelper(new ResourceIdCollection()).FromXml(activity.SchedulerUserIds);
            appointment.Id = activity.Id;
            appointment.Start = activity.StartDate;
            appointment.Duration = activity.EndDate - activity.StartDate;
            appointment.Subject = activity.Subject;
            appointment.Description = activity.Description;
            appointment.CustomFields["Result"] = activity.Result;
            appointment.CustomFields["Status"] = activity.Status;
            appointment.CustomFields["ActivityType"] = activity.ActivityType;
            appointment.CustomFields["SchedulerUserId"] = activity.SchedulerUserId;
            appointment.CustomFields[SchedulerUsersCustomField] = usersIds.ToList();
            appointment.CustomFields[ContactsCustomField] = activity.Contacts.Select(x => (object)x.ContactId).ToList();
            appointment.CustomFields[ContractorsCustomField] = activity.SchedulerAppointmentContractors.Select(x => (object)x.ContractorId).ToList();
        }

        /// <summary>
        /// A missing field, or a value that is not a List&lt;object&gt;, reads as an empty list.
        /// </summary>
        private static List<object> GetIds(Appointment appointment, string customField)
        {
            return appointment.CustomFields[customField] as List<object> ?? new List<object>();
        }

        private void OnAppointmentsInserted(object sender, PersistentObjectsEventArgs e)
        {
            // Only appointments with a null id are sent to InsertNewActivity. Appointments built
            // by Fill always carry an id, even 0, so they are never sent here. The id returned by
            // the card index is written back onto the appointment.
            foreach (var appointment in e.Objects.Where(x => x.Id == null))
            {
                appointment.Id = _cardIndex.InsertNewActivity(MapAppointmentInstanceToSchedulerActivity((AppointmentInstance)appointment));
            }
        }

        private void OnAppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            foreach (var appointment in e.Objects.Where(x => x.Id != null))
            {
                _cardIndex.UpdateActivity(MapAppointmentInstanceToSchedulerActivity((AppointmentInstance)appointment));
            }
        }

        /// <summary>
        /// The second argument tells the card index whether the deleted appointment belongs to a
        /// recurring series.
        /// </summary>
        private void OnAppointmentsDeleted(object sender, PersistentObjectsEventArgs e)
        {
            foreach (var appointment in e.Objects.Where(x => x.Id != null))
            {
                _cardIndex.DeleteActivity((int)appointment.Id, appointment.RecurrencePattern != null);
            }
        }
    }
}
