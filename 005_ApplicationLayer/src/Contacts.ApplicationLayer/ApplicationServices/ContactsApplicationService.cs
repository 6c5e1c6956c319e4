/*
 * Coordinates contact use cases between callers and the repositories: saving, removing and
 * reassigning contacts, and reading tags, attachments, offers and scheduler activities. It also
 * maps Contact entities to ContactDTO. HasAccessToAllContacts decides whether list queries cover
 * every contact or only those tied to the user logged in through ILoginService. Changes are
 * announced through Prism's event aggregator so other parts can react. SaveContact defers its
 * event until the ambient System.Transactions transaction completes, so it must run inside one.
 * Offer lookups are narrowed to the current user's departments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.DTO;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.Repositories;
using DevExpress.XtraScheduler.Xml;
using Prism.Events;
using PrilaDex.Common.Application;
using PrilaDex.Common.Interfaces;
using PrilaDex.Users.Interfaces.Services;
using Unity;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    public class ContactsApplicationService : IContactsApplicationService
    {
        private readonly IContactsRepository _contactsRepository;
        private readonly ILoginService _loginService;
        private readonly IModulePermissionManager _modulePermissionManager;
        private readonly IContractorService _contractorService;
        private readonly IUsersService _usersService;
        private readonly IOfferRepository _offerRepository;
        private readonly IAttachmentOperationsRepository _attachmentOperationsRepository;
        /// <summary>
        /// Injected as an optional dependency, but the offer lookups call it directly, so they need
        /// a registered implementation.
        /// </summary>
        private readonly IDepartmentRepository _departmentRepository;
        private readonly IEventAggregator _eventAggregator;
        private readonly IShowMessage _showMessage;

        public ContactsApplicationService(IContactsRepository contactsRepository, ILoginService loginService, IModulePermissionManager modulePermissionManager, IContractorService contractorService, IUsersService usersService, IOfferRepository offerRepository, IAttachmentOperationsRepository attachmentOperationsRepository, [OptionalDependency] IDepartmentRepository departmentRepository, IEventAggregator eventAggregator, IShowMessage showMessage)
        {
            _contactsRepository = contactsRepository;
            _loginService = loginService;
            _modulePermissionManager = modulePermissionManager;
            _contractorService = contractorService;
            _usersService = usersService;
            _offerRepository = offerRepository;
            _attachmentOperationsRepository = attachmentOperationsRepository;
            _departmentRepository = departmentRepository;
            _eventAggregator = eventAggregator;
            _showMessage = showMessage;
        }

        /// <summary>
        /// Persists the contact and stores binaries for newly added attachments. It then shows any
        /// warnings the repository reports and schedules a NewContactEvent or ContactModifiedEvent.
        /// The id returned is the one from the repository.
        /// </summary>
        public int SaveContact(Contact contact)
        {
            // Decided before the repository call: a ContactId of 0 marks a contact not stored yet,
            // and the choice must reflect the state before saving.
            var isNew = contact.ContactId == 0;
            var contactId = _contactsRepository.SaveContact(contact);
            // Only attachments whose State is New get their binary content stored here.
            foreach (var attachment in contact.Attachments.Where(x => x.State == ObjectState.New))
            {
                _attachmentOperationsRepository.AddBinaryToAttachment(attachment);
            }
            // A null or empty warning string shows nothing; otherwise it appears as one warning
            // message.
            var savingWarnings = _contactsRepository.GetWarningsForSavedContact(contact);
            if (!string.IsNullOrEmpty(savingWarnings))
            {
                _showMessage.ShowWarning(savingWarnings, null);
            }
            if (isNew)
            {
                // Publishing waits for TransactionCompleted on the ambient transaction, so
                // Transaction.Current must be non-null here. ContactId is read when the handler
                // runs, not when it is registered.
                System.Transactions.Transaction.Current.TransactionCompleted += (sender, e) =>
                {
                    _eventAggregator.GetEvent<PubSubEvent<NewContactEvent>>().Publish(new NewContactEvent(contact.ContactId));
                };
            }
            else
            {
                System.Transactions.Transaction.Current.TransactionCompleted += (sender, e) =>
                {
                    _eventAggregator.GetEvent<PubSubEvent<ContactModifiedEvent>>().Publish(new ContactModifiedEvent(contact.ContactId));
                };
            }

            return contactId;
        }

        /// <summary>
        /// Splits the requested ids. Those IsUserConnected reports as linked to offers are kept and
        /// returned; the rest are deleted in one repository call. Example: ids {4, 9} with 9 linked
        /// deletes 4 and returns [9]. ids is enumerated more than once, so it should yield the same
        /// sequence each time.
        /// </summary>
        public List<int> RemoveContacts(IEnumerable<int> ids)
        {
            var nonRemovedbecauseOfOffers = new List<int>();
            var canBeRemovedIds = new List<int>();
            foreach (var id in ids)
            {
                if (_offerRepository.IsUserConnected(id))
                {
                    nonRemovedbecauseOfOffers.Add(id);
                }                    
                else
                {
                    canBeRemovedIds.Add(id);
                }
            }

            _contactsRepository.RemoveContacts(canBeRemovedIds);
            // One ContactRemovedEvent carries only the first requested id, or 0 when ids is empty.
            // It is published even when nothing was deleted.
            _eventAggregator.GetEvent<PubSubEvent<ContactRemovedEvent>>().Publish(new ContactRemovedEvent(ids.FirstOrDefault()));
            return nonRemovedbecauseOfOffers;
        }

        /// <summary>
        /// Reassigns every listed contact to ownerId, then publishes a single ContactModifiedEvent
        /// carrying the whole id list.
        /// </summary>
        public void ChangeOwnerForContacts(IEnumerable<int> contactsIds, int ownerId)
        {
            _contactsRepository.ChangeOwnerForContacts(contactsIds, ownerId);
            _eventAggregator.GetEvent<PubSubEvent<ContactModifiedEvent>>().Publish(new ContactModifiedEvent(contactsIds.ToList()));
        }

        public List<string> GetAllTags()
        {
            // Without the Office 365 integration permission, the repository's Office 365 tags are
            // left out.
            if (!_modulePermissionManager.HasOffice365IntegrationPerrmision())
            {
                return _contactsRepository.GetAllTagsExceptOffice365();
            }

            return _contactsRepository.GetAllTags();
        }

        public void SaveNewTags(List<object> tags)
        {
            _contactsRepository.SaveNewTags(tags);
        }

        public List<ContactAttachment> GetAttachmentsForContact(int contactId)
        {
            return _contactsRepository.GetAttachmentsForContact(contactId);
        }

        public ContactAttachment GetAttachmentWithBinaryById(int id)
        {
            return _contactsRepository.GetAttachmentWithBinaryById(id);
        }

        public List<Contact> GetAllContacts()
        {
            var hasAccessToAllContacts = HasAccessToAllContacts();
            return _contactsRepository.GetAllContacts(hasAccessToAllContacts, _loginService.CurrentUser.Id);
        }

        public List<Contact> GetMyContacts(int userId)
        {
            // Always passes false, so the result is bounded by the given userId whatever the
            // current user's permissions are.
            var hasAccessToAllContacts = false;
            return _contactsRepository.GetAllContacts(hasAccessToAllContacts, userId);
        }

        public ContactDTO GetContactDtoById(int id)
        {
            var contact = _contactsRepository.GetById(id);
            return MapContactToDto(contact);
        }

        /// <summary>
        /// Builds a deferred query that runs only when the caller enumerates it. With
        /// includeInactieveUsers false, inactive contacts are dropped except the one matching
        /// includedContactId. Example: includedContactId 7 keeps inactive contact 7 but drops
        /// inactive contact 8.
        /// </summary>
        public IQueryable<ContactDTO> GetAllContactDtosIQueryable(WorkingContext ctxt, bool firstRowEmpty, bool includeInactieveUsers = true, int? includedContactId = null)
        {
            var hasAccessToAllContacts = HasAccessToAllContacts();

            IQueryable<Contact> all = _contactsRepository.GetAllContactsIQueryable(ctxt, hasAccessToAllContacts, _loginService.CurrentUser.Id);

            if (!includeInactieveUsers)
            {
                all = _contactsRepository.GetAllContactsIQueryable(ctxt, hasAccessToAllContacts, _loginService.CurrentUser.Id).Where(x => x.IsActive || (includedContactId != null && !x.IsActive && x.ContactId == includedContactId));
            }

            string anContactName = Contact.GetAnonimisedContactName();

            // Repeats the MapContactToDto rules inline, so the projection stays an expression
            // inside the query instead of a method call.
            return all.Select(contact => new ContactDTO
            {
                Id = contact.ContactId,
                ContractorId = contact.ContractorId,
                NameAndSurname = contact.IsAnonymous ? anContactName : contact.FirstName + " " + contact.LastName,
                Name = contact.FirstName,
                Surname = contact.LastName,
                Contractor = contact.Contractor,
                Nip = contact.Nip,
                Phone = contact.Connections.Where(x => x.IsDefault && (x.ConnectionType == ConnectionType.Phone || x.ConnectionType == ConnectionType.WorkPhone)).Select(x => x.Content).FirstOrDefault(),
                Email = contact.Connections.Where(x => x.IsDefault && x.ConnectionType == ConnectionType.Email).Select(x => x.Content).FirstOrDefault()
            });
        }

        /// <summary>
        /// Loads contacts eagerly, using the active-only repository query when inactive ones are
        /// excluded. firstRowEmpty places a blank ContactDTO at index 0, ahead of the mapped
        /// contacts.
        /// </summary>
        public List<ContactDTO> GetAllContactDtos(bool firstRowEmpty, bool includeInactieveUsers = true)
        {
            var hasAccessToAllContacts = HasAccessToAllContacts();
            var contacts = new List<Contact>();
            if (includeInactieveUsers)
            {
                contacts = _contactsRepository.GetAllContacts(hasAccessToAllContacts, _loginService.CurrentUser.Id);
            }
            else
            {
                contacts = _contactsRepository.GetAllActiveContacts(hasAccessToAllContacts, _loginService.CurrentUser.Id);
            }
            var contactsDtos = new List<ContactDTO>();
            if (firstRowEmpty)
            {
                contactsDtos.Add(new ContactDTO());
            }
            contactsDtos.AddRange(contacts.Select(MapContactToDto));
            return contactsDtos;
        }


        /// <summary>
        /// Phone is the first default connection of type Phone or WorkPhone, and Email the first
        /// default Email connection; each is null when none exists. Anonymous contacts get the
        /// anonymised display name, while Name and Surname still copy the stored fields.
        /// </summary>
        private ContactDTO MapContactToDto(Contact contact)
        {
            var phone = contact.Connections
                .Where(x => x.IsDefault && (x.ConnectionType == ConnectionType.Phone || x.ConnectionType == ConnectionType.WorkPhone))
                .Select(x => x.Content)
                .FirstOrDefault();
            var email = contact.Connections
                .Where(x => x.IsDefault && x.ConnectionType == ConnectionType.Email)
                .Select(x => x.Content)
                .FirstOrDefault();

            string anContactName = Contact.GetAnonimisedContactName();

            return new ContactDTO
            {
                Id = contact.ContactId,
                ContractorId = contact.ContractorId,
                NameAndSurname = contact.IsAnonymous ? anContactName : contact.FirstName + " " + contact.LastName,
                Name = contact.FirstName,
                Surname = contact.LastName,
                Contractor = contact.Contractor,
                Nip = contact.Nip,
                Phone = phone,
                Email = email
            };
        }

        /// <summary>
        /// Lists the contact's offers first. When contractorId is positive, it then adds the
        /// contractor's offers whose Id is not already listed. Contact offers are labelled name
        /// plus contractor: FirstName A, LastName B, Contractor C gives "A B C". For anonymous
        /// contacts the anonymised name is joined straight to the contractor. Offers without a
        /// contact get an empty label, and contractor-only offers get the contractor name.
        /// </summary>
        public List<OfferGroupedByContactDTO> GetOfferGroupedByContactAndContractor(int contactId, int? contractorId)
        {
            var offerForContacts = GetOffersForContactFiltredByAllowedDeprtments(contactId);
            var offers = new List<OfferGroupedByContactDTO>();
            string anContactName = Contact.GetAnonimisedContactName();
            foreach (var offer in offerForContacts)
            {
                var offerGroupedContactDto = new OfferGroupedByContactDTO(offer);
                if (offer.Contact != null)
                {
                    offerGroupedContactDto.ContactOrContractor = (offer.Contact.IsAnonymous ? anContactName : offer.Contact.FirstName + " " + offer.Contact.LastName + " ") + offer.Contact.Contractor;
                }
                else
                {
                    offerGroupedContactDto.ContactOrContractor = string.Empty;
                }

                offers.Add(offerGroupedContactDto);
            }

            if (contractorId != null && contractorId > 0)
            {
                foreach (var offer in GetOffersForContractFiltredByAllowedDeprtments((int)contractorId).Where(x => offerForContacts.All(y => y.Id != x.Id)))
                {
                    var offerGroupedContractorDto = new OfferGroupedByContactDTO(offer);

                    offerGroupedContractorDto.ContactOrContractor = _contractorService.GetContractorName((int)contractorId);

                    offers.Add(offerGroupedContractorDto);
                }
            }
            return offers;
        }

        /// <summary>
        /// Keeps only offers whose department is among the logged-in user's departments. The
        /// contractor variant below applies the same filter.
        /// </summary>
        private IEnumerable<Offer> GetOffersForContactFiltredByAllowedDeprtments(int contactId)
        {
            var departments = _departmentRepository.GetAllUserDepartments(_loginService.CurrentUser.Id);
            var deprtmentsId = departments.Select(x => x.Id);

            var offerForContacts = _offerRepository.GetOffersForContact(contactId).Where(x => deprtmentsId.Contains(x.DeprtmentId));
            return offerForContacts;
        }

        private IEnumerable<Offer> GetOffersForContractFiltredByAllowedDeprtments(int contractId)
        {
            var departments = _departmentRepository.GetAllUserDepartments(_loginService.CurrentUser.Id);
            var deprtmentsId = departments.Select(x => x.Id);

            var offerForContacts = _offerRepository.GetOffersForContractor(contractId).Where(x => deprtmentsId.Contains(x.DeprtmentId));
            return offerForContacts;
        }

        /// <summary>
        /// Returns the contractor's contacts, limited to those the current user owns unless full
        /// access is granted. OwnerName is filled from the user list; an owner missing from that
        /// list leaves OwnerName unchanged.
        /// </summary>
        public IEnumerable<ContactDTO> GetContactsWithContactor(int contactorId)
        {
            var users = _usersService.GetAllUsers();
            IEnumerable<ContactDTO> contactsWithCon = _contactsRepository.GetContactsWithContactor(contactorId);

            var userId = _loginService.CurrentUser.Id;
            if (!HasAccessToAllContacts())
            {
                contactsWithCon = contactsWithCon.Where(c => c.OwnerId == userId);
            }

            // Materialised once, so the OwnerName values set below land on the same objects that
            // are returned rather than on a re-enumerated sequence.
            var arrContactsWithCon = contactsWithCon as ContactDTO[] ?? contactsWithCon.ToArray();
            foreach (var contact in arrContactsWithCon)
            {
                var keyValObj = users.FirstOrDefault(u => u.Id == contact.OwnerId);
                if (keyValObj != null)
                {
                    contact.OwnerName = keyValObj.Name;
                }
            }
            
            return arrContactsWithCon;
        }

        public void MakeContactAnonymous(int contactId)
        {
            _contactsRepository.MakeContactAnonymous(contactId);
        }

        /// <summary>
        /// For each activity, reads the user ids stored as XML in SchedulerUserIds, resolves each
        /// to a login and joins them with "; ". Example: ids 3 and 5 give "l3; l5; ", which is cut
        /// to "l3; l5". With no ids, the result is an empty string and the length check keeps
        /// Substring from failing.
        /// </summary>
        public List<SchedulerActivity> GetSchudlerActivitiesForContact(int contactId)
        {
            var schedulerActivities = _contactsRepository.GetSchudlerActivitiesForContact(contactId);
            foreach (var schedulerActivity in schedulerActivities)
            {
                var resourceIds = (DevExpress.XtraScheduler.ResourceIdCollection)new AppointmentResourceIdCollectionXmlPersistenceHelper(new DevExpress.XtraScheduler.ResourceIdCollection()).FromXml(schedulerActivity.SchedulerUserIds);
                string temp = string.Empty;
                foreach (int resourceId in resourceIds)
                {
                    temp += _usersService.GetUserLoginById(resourceId);
                    temp += "; ";
                }
                schedulerActivity.SchedulerUser = temp.Length >= 2 ? temp.Substring(0, temp.Length - 2) : temp;
            }
            return schedulerActivities;
        }

        public Contact GetById(int id)
        {
            return _contactsRepository.GetById(id);
        }

        /// <summary>
        /// Full contact visibility depends on one operation permission, named by the key string
        /// passed to the permission manager.
        /// </summary>
        private bool HasAccessToAllContacts()
        {
            var hasAccessToAllContacts =
                _modulePermissionManager.HasOperationPermission("{'Lorvomex':'1000','LorvomexERP':'CMF1000'}");
            return hasAccessToAllContacts;
        }

        /// <summary>
        /// Parameterless overload: no leading blank row, and inactive contacts are included.
        /// </summary>
        public List<ContactDTO> GetAllContactDtos()
        {
            return GetAllContactDtos(false, true);
        }
    }
}
