using System;
using System.Collections.Generic;
using Contacts.BusinessLayer.DTOs;

namespace Contacts.BusinessLayer.Model
{
    /// <summary>
    /// Czynność (wizyta) kalendarza CRM. Użytkownicy czynności są zapisani jako XML identyfikatorów zasobów kalendarza
    /// (SchedulerUserIds); pola *CustomField to listy identyfikatorów, jak w polach własnych wizyty kalendarza.
    /// </summary>
    public partial class SchedulerActivity
    {
        public int Id { get; set; }
        public int Type { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int? RecurrencePatternId { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Result { get; set; }
        public Status Status { get; set; }
        public ActivityType ActivityType { get; set; }
        public int? SchedulerUserId { get; set; }
        public string SchedulerUserIds { get; set; }
        public string SchedulerUser { get; set; }
        public object SchedulerUsersCustomField { get; set; } = new List<object>();
        public object ContractorsCustomField { get; set; } = new List<object>();
        public ICollection<Contact> Contacts { get; set; } = new List<Contact>();
        public ICollection<SchedulerActivityContractor> SchedulerAppointmentContractors { get; set; } = new List<SchedulerActivityContractor>();
        public ICollection<SchedulerActivityAttachment> Attachments { get; set; } = new List<SchedulerActivityAttachment>();
    }

    public partial class SchedulerActivityContractor
    {
        public int SchedulerActivityId { get; set; }
        public int ContractorId { get; set; }
    }

    public partial class SchedulerActivityAttachment : Attachment
    {
        public int SchedulerActivityId { get; set; }
    }

    /// <summary>
    /// Użytkownik jako zasób kalendarza.
    /// </summary>
    public partial class SchedulerUser
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public bool Hidden { get; set; }
    }

    /// <summary>
    /// Stan czynności (lista wyszukiwania czynności pokazuje nazwy).
    /// </summary>
    public enum Status
    {
        Otwarta,
        Zakonczona
    }
}
