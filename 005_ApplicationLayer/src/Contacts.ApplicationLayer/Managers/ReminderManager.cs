/*
 * Filters scheduler reminder alerts so that a user sees only the reminders meant for them.
 * RegisterEvents subscribes to the storage's ReminderAlert event. Each alert whose appointment
 * carries a SchedulerUsersCustomField list is marked handled and ignored when nobody is logged in,
 * when the current user's id is not in that list, or when Reminders already holds an alert for the
 * same appointment. Alerts without that field are left alone.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.Interfaces.Managers;
using DevExpress.Xpf.Scheduler;
using DevExpress.XtraScheduler;
using PrilaDex.Users.Interfaces.Services;

namespace Contacts.ApplicationLayer.Managers
{
    public class ReminderManager : IReminderManager
    {
        private readonly ILoginService _loginService;

        public ReminderManager(ILoginService loginService)
        {
            _loginService = loginService;
            Reminders = new List<ReminderAlertNotification>();
        }

        public List<ReminderAlertNotification> Reminders { get; set; }

        public void RegisterEvents(SchedulerControl control)
        {
            // Each call adds another handler, so registering the same control twice runs the
            // filter twice.
            control.Storage.ReminderAlert += new ReminderEventHandler(StorageOnReminderAlert);
        }

        private void StorageOnReminderAlert(object sender, ReminderEventArgs e)
        {
            bool userIsLogged = _loginService.CurrentUser != null;
            for (int i = 0; i < e.AlertNotifications.Count; i++)
            {
                var schedulerUserCustomFieldIds =
                    e.AlertNotifications[i].ActualAppointment.CustomFields["SchedulerUsersCustomField"] as List<object>;
                if (schedulerUserCustomFieldIds != null)
                {
                    // The login check comes first, so CurrentUser.Id is read only when a user is
                    // logged in.
                    if (!userIsLogged || !schedulerUserCustomFieldIds.Contains(_loginService.CurrentUser.Id) ||
                        Reminders.Any(x => x.ActualAppointment.Id.Equals(e.AlertNotifications[i].ActualAppointment.Id)))
                    {
                        e.AlertNotifications[i].Handled = true; //obsluga zdarzenia
                        e.AlertNotifications[i].Ignore = true; //ignorowanie treści zdarzenia
                    }
                }
            }
        }
    }
}
