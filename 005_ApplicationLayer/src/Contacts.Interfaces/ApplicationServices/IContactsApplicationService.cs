/*
 * Contracts used by the contacts module. Besides the contacts service itself, it declares separate
 * interfaces for save state, departments, program users, contractors, module permissions and the
 * current user's department context. Contacts come back either as Contact models or as ContactDTO
 * lists and queries. Calls that involve contractors connect a contact to offers and contractors.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.DTO;
using PrilaDex.Common.Application;

namespace Contacts.Interfaces.ApplicationServices
{
    public partial interface IContactsApplicationService
    {
        int SaveContact(Contact contact);
        List<int> RemoveContacts(IEnumerable<int> ids);
        void ChangeOwnerForContacts(IEnumerable<int> contactsIds, int ownerId);
        List<string> GetAllTags();
        void SaveNewTags(List<object> tags);
        List<ContactAttachment> GetAttachmentsForContact(int contactId);
        ContactAttachment GetAttachmentWithBinaryById(int id);
        List<Contact> GetAllContacts();
        List<Contact> GetMyContacts(int userId);
        ContactDTO GetContactDtoById(int id);
        /// <summary>
        /// Omitted arguments mean firstRowEmpty is false, includeInactieveUsers is true and
        /// includedContactId is null. The IQueryable result lets callers add filters before the
        /// query runs.
        /// </summary>
        IQueryable<ContactDTO> GetAllContactDtosIQueryable(WorkingContext ctxt, bool firstRowEmpty = false, bool includeInactieveUsers = true, int? includedContactId = null);
        /// <summary>
        /// In this overload firstRowEmpty is required and includeInactieveUsers defaults to true;
        /// the parameterless overload below takes neither.
        /// </summary>
        List<ContactDTO> GetAllContactDtos(bool firstRowEmpty, bool includeInactieveUsers = true);
        List<ContactDTO> GetAllContactDtos();
        /// <summary>
        /// contractorId is nullable, so a call can pass a contact without a contractor.
        /// </summary>
        List<OfferGroupedByContactDTO> GetOfferGroupedByContactAndContractor(int contactId, int? contractorId);
        IEnumerable<ContactDTO> GetContactsWithContactor(int contactorId);
        void MakeContactAnonymous(int contactId);
        List<SchedulerActivity> GetSchudlerActivitiesForContact(int contactId);
        Contact GetById(int id);
    }

    public partial interface IContactStateManager
    {
        /// <summary>
        /// Both readable and writable through the interface.
        /// </summary>
        bool IsSaving { get; set; }
    }

    public partial interface IDepartmentService
    {
        List<DepartmentDTO> GetDepartments(int userId);
        DepartmentDTO GetDepartmentById(int departmentId);
        string GetDepartmentCode(int departmentId);
        string GetDepartmentIdName(int departmentId);
        string GetDepartmentIdShortcut(int departmentId);
        bool HasDepartments();
    }

    /// <summary>
    /// Użytkownicy programu widziani przez CRM.
    /// </summary>
    public partial interface IUsersService
    {
        List<KeyValueDTO> GetAllUsers();
        List<KeyValueDTO> GetAllActiveUsers();
        string GetUserLoginById(int id);
    }

    /// <summary>
    /// Kontrahenci programu widziani przez CRM.
    /// </summary>
    public partial interface IContractorService
    {
        IEnumerable<ContractorDTO> GetAllContractors();
        IQueryable<ContractorDTO> GetContractorsQueryable(WorkingContext workingContext);
        ContractorDTO GetContractor(int id);
        string GetContractorName(int id);
        int GetIDFkById(int id);
        int CreateNewContractor(Contact contact);
        /// <summary>
        /// contractorId is nullable, and canEdit is a separate flag passed with it.
        /// </summary>
        void ShowContarctorPreview(int? contractorId, bool canEdit);
    }

    /// <summary>
    /// Uprawnienia do operacji modułu CRM; operacja podana jako JSON {'Lorvomex':'kod','LorvomexERP':'kod'}.
    /// </summary>
    public partial interface IModulePermissionManager
    {
        bool HasOperationPermission(string operation);
        bool HasModulePermission();
        bool HasOffice365IntegrationPerrmision();
    }

    public partial interface IAppContextManager
    {
        /// <summary>
        /// Two separate queries: one for the current user's default department and one for the
        /// selected department, and the two need not be equal.
        /// </summary>
        int GetDefaultDepartmentForCurrentUser();
        int GetSelectedDepartment();
    }
}
