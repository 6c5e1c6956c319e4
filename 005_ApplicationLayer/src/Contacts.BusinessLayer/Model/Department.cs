/*
 * Partial model types for departments, for the link between users and departments, and for a
 * user's contact details. Other partial parts of Department and UserTeleContact add further
 * fields.
 */
namespace Contacts.BusinessLayer.Model
{
    public partial class Department
    {
        public int Id { get; set; }
        public string Shortcut { get; set; }
        public string Code { get; set; }
    }

    /// <summary>
    /// Przypisanie użytkownika do działu.
    /// </summary>
    public partial class UserDepartment
    {
        public int UserId { get; set; }
        public int DepartmentId { get; set; }
        /// <summary>
        /// Marks which of a user's department links is the default one; like any bool it is false
        /// when unset.
        /// </summary>
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// Użytkownik programu z danymi kontaktowymi.
    /// </summary>
    public partial class UserTeleContact
    {
        public int Id { get; set; }
        public string LoginName { get; set; }
        public string FirstName { get; set; }
        public string SecondName { get; set; }
        public string Surname { get; set; }
        public bool IsActive { get; set; }
        public string Telephone1 { get; set; }
        public string Email1 { get; set; }
    }
}
