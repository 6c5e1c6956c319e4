using System.Collections.Generic;

namespace Contacts.BusinessLayer.Model
{
    /// <summary>
    /// Zadanie kalendarza CRM (tu: pola, które czyta lista zadań kontaktu).
    /// </summary>
    public partial class SchedulerActivity
    {
        public int Id { get; set; }
        public string Subject { get; set; }
        public string SchedulerUserIds { get; set; }
        public string SchedulerUser { get; set; }
        public ICollection<Contact> Contacts { get; set; } = new List<Contact>();
    }
}
