/*
 * Event payloads for added, modified and removed contacts, each identified by contact id.
 */
using System.Collections.Generic;

namespace Contacts.Interfaces.Events
{
    public class NewContactEvent
    {
        public NewContactEvent(int contactId)
        {
            ContactId = contactId;
        }

        public int ContactId { get; }
    }

    public class ContactModifiedEvent
    {
        /// <summary>
        /// A single id is wrapped in a one-element list, so ContactsIds is a list under both
        /// constructors. The other overload keeps the caller's list as given, null included.
        /// </summary>
        public ContactModifiedEvent(int contactId)
        {
            ContactsIds = new List<int> { contactId };
        }

        public ContactModifiedEvent(List<int> contactsIds)
        {
            ContactsIds = contactsIds;
        }

        public List<int> ContactsIds { get; }
    }

    public class ContactRemovedEvent
    {
        public ContactRemovedEvent(int contactId)
        {
            ContactId = contactId;
        }

        public int ContactId { get; }
    }
}
