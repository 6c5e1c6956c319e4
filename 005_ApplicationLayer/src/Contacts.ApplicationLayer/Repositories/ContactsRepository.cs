/*
 * Stores and reads contacts with their attachments and tags; each public call opens its own
 * WorkingContext. Saving copies the caller's fields onto a stored or new row through CopyContact,
 * lets AttachmentOperationsRepository record attachment changes, then calls SaveChanges once.
 * Reads return copies built with Copy, not the stored rows, and GetAllContactsIQueryable decides
 * visibility by owner and an access flag. A contact's calendar activities come from the injected
 * calendar repository, which reads them in a context of its own.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Exceptions;
using Contacts.Interfaces.Repositories;
using PrilaDex.Common.Application;

namespace Contacts.ApplicationLayer.Repositories
{
    /// <summary>
    /// Kontakty, ich załączniki i tagi w bazie firmy (przez kontekst pracy).
    /// </summary>
    public class ContactsRepository : IContactsRepository
    {
        /// <summary>
        /// Used by GetSchudlerActivitiesForContact, and through it by GetById.
        /// </summary>
        private readonly ICalendarRepository _calendarRepository;

        public ContactsRepository(ICalendarRepository calendarRepository)
        {
            _calendarRepository = calendarRepository;
        }

        /// <summary>
        /// Id 0 inserts a new contact with an Id from NextId. Any other Id must still be stored,
        /// else EntityDeletedFromDatabaseException is thrown.
        /// </summary>
        public int SaveContact(Contact contact)
        {
            using (var ctxt = new WorkingContext())
            {
                var contacts = ctxt.DbContext.Set<Contact>();
                Contact stored;
                if (contact.ContactId == 0)
                {
                    stored = new Contact { ContactId = ctxt.DbContext.NextId<Contact>(x => x.ContactId) };
                    contacts.Add(stored);
                }
                else
                {
                    stored = contacts.SingleOrDefault(x => x.ContactId == contact.ContactId);
                    if (stored == null)
                    {
                        throw new EntityDeletedFromDatabaseException("Kontakt " + contact.ContactId + " został usunięty z bazy danych.");
                    }
                }

                CopyContact(contact, stored);
                // The caller's object receives the Id and new attachments are owned by it, so
                // AddBinaryToAttachment can follow for their files.
                contact.ContactId = stored.ContactId;
                AttachmentOperationsRepository.SaveAttachments(ctxt, contact.Attachments, x => x.ContactId = stored.ContactId);
                ctxt.DbContext.SaveChanges();
                return stored.ContactId;
            }
        }

        /// <summary>
        /// Serves both saving and reading. Connections are rebuilt as new objects, so source and
        /// target never share them. Tags, Address, Contractor and ExtraData are assigned as they
        /// are, and Attachments and SchedulerActivities are not copied.
        /// </summary>
        private static void CopyContact(Contact source, Contact target)
        {
            target.FirstName = source.FirstName;
            target.LastName = source.LastName;
            target.Position = source.Position;
            target.OwnerId = source.OwnerId;
            target.Contractor = source.Contractor;
            target.ContractorId = source.ContractorId;
            target.Nip = source.Nip;
            target.Address = source.Address;
            target.Notice = source.Notice;
            target.WwwAddress = source.WwwAddress;
            // A null Connections list becomes empty instead of failing.
            target.Connections = (source.Connections ?? new List<Connection>()).Select(x => new Connection { Id = x.Id, IsDefault = x.IsDefault, ConnectionType = x.ConnectionType, Content = x.Content }).ToList();
            target.Tags = source.Tags;
            target.IsActive = source.IsActive;
            target.IsAnonymous = source.IsAnonymous;
            target.ExtraData = source.ExtraData;
        }

        /// <summary>
        /// Read copy; Attachments start empty and are fetched through GetAttachmentsForContact.
        /// </summary>
        private static Contact Copy(Contact stored)
        {
            var contact = new Contact { ContactId = stored.ContactId };
            CopyContact(stored, contact);
            contact.Attachments = new List<ContactAttachment>();
            return contact;
        }

        /// <summary>
        /// Compares the contact with every other non-anonymous contact, skipping its own row by id,
        /// so a new contact with Id 0 is compared with all of them. Returns the warnings joined by
        /// new lines, or an empty string when nothing matches.
        /// </summary>
        public string GetWarningsForSavedContact(Contact contact)
        {
            using (var ctxt = new WorkingContext())
            {
                var others = ctxt.DbContext.Set<Contact>().Where(x => x.ContactId != contact.ContactId && !x.IsAnonymous).ToList();
                var warnings = new List<string>();

                var emails = (contact.Connections ?? new List<Connection>()).Where(x => x.ConnectionType == ConnectionType.Email && !string.IsNullOrEmpty(x.Content)).Select(x => x.Content.Trim().ToLowerInvariant()).ToList();
                foreach (var other in others.Where(o => o.Connections.Any(c => c.ConnectionType == ConnectionType.Email && c.Content != null && emails.Contains(c.Content.Trim().ToLowerInvariant()))))
                {
                    warnings.Add("Kontakt " + other.GetFullContactName() + " ma ten sam adres e-mail.");
                }

                // Without either name the name check is skipped. With one name, string.Equals
                // treats two nulls as equal, so "Jan" with no surname matches another "Jan" with
                // no surname of the same contractor.
                if (!string.IsNullOrEmpty(contact.FirstName) || !string.IsNullOrEmpty(contact.LastName))
                {
                    // All four must match: first name, last name and contractor name, ignoring
                    // case in the current culture, plus the same ContractorId.
                    foreach (var other in others.Where(o => string.Equals(o.FirstName, contact.FirstName, StringComparison.CurrentCultureIgnoreCase)
                                                        && string.Equals(o.LastName, contact.LastName, StringComparison.CurrentCultureIgnoreCase)
                                                        && o.ContractorId == contact.ContractorId
                                                        && string.Equals(o.Contractor, contact.Contractor, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        warnings.Add("Istnieje już kontakt " + other.GetFullContactName() + " tego samego kontrahenta.");
                    }
                }

                // Distinct merges identical lines, for example those produced by two other
                // contacts with the same full name.
                return string.Join(Environment.NewLine, warnings.Distinct());
            }
        }

        /// <summary>
        /// Removes the contacts and their attachment rows together; ids that are not stored are
        /// ignored.
        /// </summary>
        public void RemoveContacts(List<int> ids)
        {
            using (var ctxt = new WorkingContext())
            {
                ctxt.DbContext.Set<Contact>().RemoveAll(x => ids.Contains(x.ContactId));
                ctxt.DbContext.Set<ContactAttachment>().RemoveAll(x => ids.Contains(x.ContactId));
                ctxt.DbContext.SaveChanges();
            }
        }

        public void ChangeOwnerForContacts(IEnumerable<int> contactsIds, int ownerId)
        {
            using (var ctxt = new WorkingContext())
            {
                // The ids are materialised once, so the input sequence is enumerated a single
                // time; unknown ids change nothing.
                var ids = contactsIds.ToList();
                foreach (var contact in ctxt.DbContext.Set<Contact>().Where(x => ids.Contains(x.ContactId)))
                {
                    contact.OwnerId = ownerId;
                }
                ctxt.DbContext.SaveChanges();
            }
        }

        public List<string> GetAllTags()
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<ContactTag>().Select(x => x.Name).Distinct().OrderBy(x => x).ToList();
            }
        }

        /// <summary>
        /// Differs from GetAllTags only in skipping tags flagged IsOffice365.
        /// </summary>
        public List<string> GetAllTagsExceptOffice365()
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<ContactTag>().Where(x => !x.IsOffice365).Select(x => x.Name).Distinct().OrderBy(x => x).ToList();
            }
        }

        /// <summary>
        /// Names are trimmed, blanks are dropped and duplicates merged before an exact,
        /// case-sensitive check against stored names. So " Tag " is not added when "Tag" exists,
        /// but "tag" would be.
        /// </summary>
        public void SaveNewTags(List<object> tags)
        {
            using (var ctxt = new WorkingContext())
            {
                var stored = ctxt.DbContext.Set<ContactTag>();
                foreach (var tag in tags.Select(x => x?.ToString().Trim()).Where(x => !string.IsNullOrEmpty(x)).Distinct())
                {
                    if (!stored.Any(x => x.Name == tag))
                    {
                        stored.Add(new ContactTag { Name = tag });
                    }
                }
                ctxt.DbContext.SaveChanges();
            }
        }

        public List<ContactAttachment> GetAttachmentsForContact(int contactId)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<ContactAttachment>().Where(x => x.ContactId == contactId).Select(x => (ContactAttachment)x.CopyRow(null)).ToList();
            }
        }

        /// <summary>
        /// Null when the id is unknown or no content has been written yet.
        /// </summary>
        public ContactAttachment GetAttachmentWithBinaryById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<ContactAttachment>().Where(x => x.Id == id && x.File != null).Select(x => (ContactAttachment)x.CopyRow(x.File)).SingleOrDefault();
            }
        }

        /// <summary>
        /// Both list reads filter by access first, then materialise and copy each row, so callers
        /// get new Contact objects.
        /// </summary>
        public List<Contact> GetAllContacts(bool hasAccessToAllContacts, int userId)
        {
            using (var ctxt = new WorkingContext())
            {
                return GetAllContactsIQueryable(ctxt, hasAccessToAllContacts, userId).ToList().Select(Copy).ToList();
            }
        }

        public List<Contact> GetAllActiveContacts(bool hasAccessToAllContacts, int userId)
        {
            using (var ctxt = new WorkingContext())
            {
                return GetAllContactsIQueryable(ctxt, hasAccessToAllContacts, userId).Where(x => x.IsActive).ToList().Select(Copy).ToList();
            }
        }

        /// <summary>
        /// Unlike the list reads, this throws for a missing id. It also fills SchedulerActivities,
        /// which the list reads leave unset.
        /// </summary>
        public Contact GetById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                var stored = ctxt.DbContext.Set<Contact>().SingleOrDefault(x => x.ContactId == id);
                if (stored == null)
                {
                    throw new EntityDeletedFromDatabaseException("Kontakt " + id + " nie istnieje w bazie danych.");
                }

                var contact = Copy(stored);
                contact.SchedulerActivities = new ObservableCollection<SchedulerActivity>(GetSchudlerActivitiesForContact(id));
                return contact;
            }
        }

        /// <summary>
        /// Returns the stored rows themselves rather than copies. With hasAccessToAllContacts true
        /// every row passes; with false, userId 5 sees only contacts whose OwnerId is 5.
        /// </summary>
        public IQueryable<Contact> GetAllContactsIQueryable(WorkingContext ctxt, bool hasAccessToAllContacts, int userId)
        {
            return ctxt.DbContext.Set<Contact>().AsQueryable().Where(x => hasAccessToAllContacts || x.OwnerId == userId);
        }

        /// <summary>
        /// Builds lightweight DTOs for one contractor, and anonymous contacts get the shared
        /// anonymised name. Phone and e-mail come from the first default connection of that kind,
        /// where Phone accepts a phone or a work phone; with none the value is null.
        /// </summary>
        public IEnumerable<ContactDTO> GetContactsWithContactor(int contractorId)
        {
            using (var ctxt = new WorkingContext())
            {
                var anContactName = Contact.GetAnonimisedContactName();
                return ctxt.DbContext.Set<Contact>().Where(x => x.ContractorId == contractorId).Select(x => new ContactDTO
                {
                    Id = x.ContactId,
                    ContractorId = x.ContractorId,
                    NameAndSurname = x.IsAnonymous ? anContactName : x.FirstName + " " + x.LastName,
                    Name = x.FirstName,
                    Surname = x.LastName,
                    Contractor = x.Contractor,
                    Nip = x.Nip,
                    Phone = x.Connections.Where(c => c.IsDefault && (c.ConnectionType == ConnectionType.Phone || c.ConnectionType == ConnectionType.WorkPhone)).Select(c => c.Content).FirstOrDefault(),
                    Email = x.Connections.Where(c => c.IsDefault && c.ConnectionType == ConnectionType.Email).Select(c => c.Content).FirstOrDefault(),
                    OwnerId = x.OwnerId
                }).ToList();
            }
        }

        /// <summary>
        /// Clears personal data in place and marks the contact anonymous. Contractor, owner, tags,
        /// the active flag and attachments are kept, and GetWarningsForSavedContact skips the
        /// contact from then on.
        /// </summary>
        public void MakeContactAnonymous(int contactId)
        {
            using (var ctxt = new WorkingContext())
            {
                var contact = ctxt.DbContext.Set<Contact>().SingleOrDefault(x => x.ContactId == contactId);
                if (contact == null)
                {
                    throw new EntityDeletedFromDatabaseException("Kontakt " + contactId + " nie istnieje w bazie danych.");
                }

                contact.IsAnonymous = true;
                contact.FirstName = null;
                contact.LastName = null;
                contact.Position = null;
                contact.Nip = null;
                contact.WwwAddress = null;
                contact.Address = new Address();
                contact.Notice = null;
                contact.Connections = new List<Connection>();
                contact.ExtraData = null;
                ctxt.DbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Filters the calendar repository's in-memory copies of all activities by a link to this
        /// contact.
        /// </summary>
        public List<SchedulerActivity> GetSchudlerActivitiesForContact(int contactId)
        {
            using (var ctxt = new WorkingContext())
            {
                return _calendarRepository.GetSchedulerActivitiesQueryable(ctxt).Where(x => x.Contacts.Any(c => c.ContactId == contactId)).ToList();
            }
        }
    }
}
