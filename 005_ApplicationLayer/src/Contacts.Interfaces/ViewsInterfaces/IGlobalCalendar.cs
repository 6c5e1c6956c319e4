using DevExpress.Xpf.Scheduler;

namespace Contacts.Interfaces.ViewsInterfaces
{
    public partial interface IGlobalCalendar
    {
        SchedulerControl Control { get; }
    }
}
