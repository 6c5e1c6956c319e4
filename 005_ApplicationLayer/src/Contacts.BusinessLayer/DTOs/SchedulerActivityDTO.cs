/*
 * Carries one found activity for a result list, with its related contacts, contractors and users
 * each joined into a single string. It also declares the activity-kind dictionary entry the row
 * refers to.
 */
using System;
using Contacts.BusinessLayer.Model;

namespace Contacts.BusinessLayer.DTOs
{
    /// <summary>
    /// Wiersz listy wyszukanych czynności.
    /// </summary>
    public partial class SchedulerActivityDTO
    {
        public int Id { get; set; }
        /// <summary>
        /// Type is a raw int, separate from the ActivityType dictionary entry below. This
        /// namespace's ActivityType class is not the enum of the same name in the Enums namespace.
        /// </summary>
        public int Type { get; set; }
        public Status Status { get; set; }
        public ActivityType ActivityType { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Result { get; set; }
        public string ContactsString { get; set; }
        public string ContractorsString { get; set; }
        public string UsersString { get; set; }
    }

    /// <summary>
    /// Rodzaj czynności ze słownika (Id -1 w filtrze: dowolny).
    /// </summary>
    public partial class ActivityType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
