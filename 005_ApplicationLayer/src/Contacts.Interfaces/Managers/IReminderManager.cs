/*
 * Declares a reminder manager: a settable list of reminder alert notifications and event
 * registration on a scheduler control.
 */
using System.Collections.Generic;
using DevExpress.Xpf.Scheduler;
using DevExpress.XtraScheduler;

namespace Contacts.Interfaces.Managers
{
    public partial interface IReminderManager
    {
        List<ReminderAlertNotification> Reminders { get; set; }
        void RegisterEvents(SchedulerControl control);
    }
}
