/*
 * Event payloads for calendar changes. The added and changed events carry the whole activity, the
 * removal event carries only its id, and the refresh event carries one flag.
 */
using Contacts.BusinessLayer.Model;

namespace Contacts.Interfaces.Events
{
    public class NewAppointmentsEvent
    {
        /// <summary>
        /// Payload properties are get-only and are set once by the constructor.
        /// </summary>
        public NewAppointmentsEvent(SchedulerActivity activity)
        {
            Activity = activity;
        }

        public SchedulerActivity Activity { get; }
    }

    public class AppointmentsChangedEvent
    {
        public AppointmentsChangedEvent(SchedulerActivity activity)
        {
            Activity = activity;
        }

        public SchedulerActivity Activity { get; }
    }

    public class AppointmentsRemovedEvent
    {
        public AppointmentsRemovedEvent(int activityId)
        {
            ActivityId = activityId;
        }

        public int ActivityId { get; }
    }

    /// <summary>
    /// Magazyn wizyt kalendarza został na nowo wczytany; IsSingleton: przez kalendarz globalny.
    /// </summary>
    public class AppointmentsStorageRefreshedEvent
    {
        /// <summary>
        /// Unlike the other payloads, this flag is settable, and it defaults to false.
        /// </summary>
        public bool IsSingleton { get; set; }
    }
}
