/*
 * Declares contact data access and adds members to other partial repository interfaces: attachment
 * binaries, user departments, offers for contacts and contractors, and users. A second namespace
 * block extends the offer repository with numbering, statuses, tags, value and article searches,
 * and removal, plus offer history change sets.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using PrilaDex.Common.Application;

namespace Contacts.Interfaces.Repositories
{
    public partial interface IContactsRepository
    {
        int SaveContact(Contact contact);
        /// <summary>
        /// Takes the same Contact that SaveContact receives and returns its warnings as one string
        /// rather than a list.
        /// </summary>
        string GetWarningsForSavedContact(Contact contact);
        /// <summary>
        /// Removal takes a List of identifiers, while ChangeOwnerForContacts below accepts any
        /// IEnumerable.
        /// </summary>
        void RemoveContacts(List<int> ids);
        void ChangeOwnerForContacts(IEnumerable<int> contactsIds, int ownerId);
        List<string> GetAllTags();
        List<string> GetAllTagsExceptOffice365();
        /// <summary>
        /// Tags arrive here as List&lt;object&gt;, whereas the offer repository's SaveNewTags takes
        /// List&lt;dynamic&gt;.
        /// </summary>
        void SaveNewTags(List<object> tags);
        List<ContactAttachment> GetAttachmentsForContact(int contactId);
        ContactAttachment GetAttachmentWithBinaryById(int id);
        /// <summary>
        /// This method, GetAllActiveContacts and GetAllContactsIQueryable all take the same access
        /// flag and user identifier pair, so the contacts returned can depend on both.
        /// </summary>
        List<Contact> GetAllContacts(bool hasAccessToAllContacts, int userId);
        List<Contact> GetAllActiveContacts(bool hasAccessToAllContacts, int userId);
        Contact GetById(int id);
        /// <summary>
        /// Deferred query bound to the given working context, unlike the two List-returning contact
        /// reads above.
        /// </summary>
        IQueryable<Contact> GetAllContactsIQueryable(WorkingContext ctxt, bool hasAccessToAllContacts, int userId);
        IEnumerable<ContactDTO> GetContactsWithContactor(int contractorId);
        void MakeContactAnonymous(int contactId);
        List<SchedulerActivity> GetSchudlerActivitiesForContact(int contactId);
    }

    public partial interface IAttachmentOperationsRepository
    {
        /// <summary>
        /// Overload of the calendar attachment version of AddBinaryToAttachment, chosen by the
        /// attachment type passed.
        /// </summary>
        void AddBinaryToAttachment(ContactAttachment attachment);
    }

    public partial interface IDepartmentRepository
    {
        List<Department> GetAllUserDepartments(int userId);
        Department GetById(int id);
    }

    public partial interface IOfferRepository
    {
        bool IsUserConnected(int contactId);
        IEnumerable<Offer> GetOffersForContact(int contactId);
        /// <summary>
        /// Has an overload in the second block that takes an OfferForContractorSearchedEvent
        /// instead of a contractor identifier.
        /// </summary>
        IEnumerable<Offer> GetOffersForContractor(int contractorId);
    }

    public partial interface IUserRepository
    {
        /// <summary>
        /// Returns UserTeleContact, the same type that IUserTeleContactRepository.GetById returns.
        /// </summary>
        UserTeleContact GetById(int id);
        List<UserTeleContact> GetAll();
    }

    public partial interface IUserTeleContactRepository
    {
        UserTeleContact GetById(int id);
    }
}

namespace Contacts.Interfaces.Repositories
{
    using System;
    using Contacts.Interfaces.Events;

    public partial interface IOfferRepository
    {
        int SaveOffer(Offer offer);
        Offer GetOfferById(int id);
        IQueryable<Offer> GetAllOffersIQueryable(WorkingContext workingContext);
        List<Offer> GetAllOffersWithDependantEntities();
        IEnumerable<Offer> GetOffersForContractor(OfferForContractorSearchedEvent searchedEvent);
        /// <summary>
        /// Takes a year, so the last offer number is read per year.
        /// </summary>
        int GetLastOfferNumber(int year);
        /// <summary>
        /// Receives the offer's own identifier along with the number built from the template.
        /// </summary>
        bool CheckIfOfferNumberFromTemplateUsed(int offerId, string offerNumberFromTemplate);
        string GetOfferNumberTemplate();
        void SaveOfferNumberTemplate(string numberTemplate);
        void SaveOfferStatuses(List<OfferStatus> offerStatuses);
        List<StatusOfferStatusValue> GetStatusOfferStatusValues();
        StatusOfferStatusValue GetStatusOfferStatusValueById(int id);
        bool IsOfferStatusUsedByOffer(int id);
        List<OfferStatus> GetOfferStatuses();
        List<OfferStatus> GetOfferStatusesForCopy();
        void SetOfferStatus(int offerId, int statusId);
        OfferStatus GetOfferStatusById(int id);
        /// <summary>
        /// Saves offer positions passed as OfferArticle entities in one list.
        /// </summary>
        void SaveOfferPositionsWithOrderPositions(List<OfferArticle> orderDtoArticles);
        List<int> GetOffersIdWithArticleId(int articleId);
        List<int> GetOffersIdWithArticleCode(string code);
        List<int> GetOffersWithValue(decimal? valueFrom, decimal? valueTo);
        /// <summary>
        /// Removes many offers by identifier; RemoveOffer below removes a single one.
        /// </summary>
        void RemoveOffers(IEnumerable<int> ids);
        void RemoveOffer(int id);
        void SaveNewTags(List<dynamic> tags);
        List<string> GetAllTags();
        List<int> GetOrderPositionForOfferPosition(int offerId, int offerPositionId);
    }

    public partial interface IOfferHistoryRepository
    {
        OfferHistoryDTO GetOfferChangeSets(int offerId);
    }
}
