/*
 * Declares the global calendar view: its scheduler control, mapping appointment instances to
 * scheduler activities, adding an activity asynchronously to get its appointment, adding or
 * removing contacts from the activities query, and marking appointments, recurring or single, for
 * deletion.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Contacts.BusinessLayer.Model;
using DevExpress.Xpf.Scheduler;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal.Implementations;

namespace Contacts.Interfaces.ViewsInterfaces
{
    public partial interface IGlobalCalendar
    {
        SchedulerControl Control { get; }
        SchedulerActivity MapAppointmentInstanceToSchedulerActivity(AppointmentInstance appointment);
        Task<Appointment> AddAndGetSchedulerActivity(SchedulerActivity activity);
        void AddContactToActivitesQuery(int contactId);
        void RemoveContactFromActivitesQuery(int contactId);
        void SetAptRecurringToDelete(List<Appointment> appointments);
        void SetAptToDelete(List<Appointment> appointments);
    }
}
