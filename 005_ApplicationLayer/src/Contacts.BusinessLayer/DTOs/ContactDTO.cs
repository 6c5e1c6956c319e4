/*
 * Flat data carriers for contact lists, contractors, id-name pairs and departments. Every class is
 * partial, and ContractorDTO gets more fields from a second partial declaration in OfferDTOs.cs.
 */
namespace Contacts.BusinessLayer.DTOs
{
    public partial class ContactDTO
    {
        public int Id { get; set; }
        public int? ContractorId { get; set; }
        /// <summary>
        /// NameAndSurname is a combined field kept next to Name and Surname, and nothing here keeps
        /// the three in step.
        /// </summary>
        public string NameAndSurname { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Contractor { get; set; }
        public string Nip { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public int OwnerId { get; set; }
        public string OwnerName { get; set; }
    }

    public partial class ContractorDTO
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Shortcut { get; set; }
        public bool Active { get; set; }
        public string EvidenceNumber { get; set; }
    }

    public partial class KeyValueDTO
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public partial class DepartmentDTO
    {
        public int Id { get; set; }
        public string DeprtmentName { get; set; }
        /// <summary>
        /// The value depends on which user the department list was loaded for, so it is not a fixed
        /// property of the department.
        /// </summary>
        public bool IsDefualtForCurrentUser { get; set; }
    }
}
