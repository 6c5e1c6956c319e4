/*
 * Models a CRM contact with its address, note, connections, attachments and scheduled activities,
 * along with connection types and tags. GetFullContactName produces the name shown for a contact.
 * It returns a fixed placeholder for anonymised contacts and otherwise joins the non-empty first
 * and last names.
 */
using System.Collections.Generic;
using System.Linq;

namespace Contacts.BusinessLayer.Model
{
    /// <summary>
    /// Osoba kontaktowa CRM.
    /// </summary>
    public partial class Contact
    {
        private const string AnonimisedContactName = "Kontakt zanonimizowany";

        public int ContactId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Position { get; set; }
        public int OwnerId { get; set; }
        public string Contractor { get; set; }
        public int? ContractorId { get; set; }
        public string Nip { get; set; }
        public Address Address { get; set; }
        public Notice Notice { get; set; }
        public string WwwAddress { get; set; }
        /// <summary>
        /// The collections start as empty lists, but ExtraData has no initialiser and is null until
        /// set.
        /// </summary>
        public ICollection<Connection> Connections { get; set; } = new List<Connection>();
        public ICollection<ContactAttachment> Attachments { get; set; } = new List<ContactAttachment>();
        public ICollection<SchedulerActivity> SchedulerActivities { get; set; } = new List<SchedulerActivity>();
        public string Tags { get; set; }
        public bool IsActive { get; set; }
        public bool IsAnonymous { get; set; }
        public bool IsContactDirty { get; set; }
        public Dictionary<string, object> ExtraData { get; set; }

        /// <summary>
        /// Static, so callers can get the placeholder text without a Contact instance.
        /// </summary>
        public static string GetAnonimisedContactName()
        {
            return AnonimisedContactName;
        }

        public string GetFullContactName()
        {
            // The anonymous flag takes precedence over any stored names.
            if (IsAnonymous)
            {
                return AnonimisedContactName;
            }

            // Null or empty parts are dropped before joining. FirstName "Anna" with a null
            // LastName gives "Anna" with no extra space, and two empty parts give an empty string.
            // A part made only of spaces is kept.
            return string.Join(" ", new[] { FirstName, LastName }.Where(x => !string.IsNullOrEmpty(x)));
        }
    }

    public partial class Connection
    {
        public int Id { get; set; }
        public bool IsDefault { get; set; }
        public ConnectionType ConnectionType { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// Rodzaj połączenia; Type to niewybrany rodzaj.
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>
        /// Type is the first member, value 0, so it is what a new Connection holds until
        /// ConnectionType is set.
        /// </summary>
        Type,
        Phone,
        WorkPhone,
        Mobile,
        Email,
        /// <summary>
        /// The aliases share values: PhoneNumber and StationaryPhoneNumber equal Phone, and
        /// CellPhoneNumber equals Mobile, so comparisons cannot tell an alias from its base member.
        /// </summary>
        PhoneNumber = Phone,
        CellPhoneNumber = Mobile,
        StationaryPhoneNumber = Phone
    }

    public partial class Address
    {
        public string Street { get; set; }
        public string BuildingNumber { get; set; }
        public string FlatNumber { get; set; }
        public string PostalCode { get; set; }
        public string Town { get; set; }
        public string Province { get; set; }
        public string Country { get; set; }
    }

    public partial class Notice
    {
        public string Text { get; set; }
    }

    public partial class ContactTag
    {
        public string Name { get; set; }
        public bool IsOffice365 { get; set; }
    }
}
