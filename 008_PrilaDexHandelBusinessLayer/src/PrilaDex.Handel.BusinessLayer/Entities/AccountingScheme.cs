/*
 * Flat accounting scheme record: shortcut, name, active flag, and its document type both as text
 * and as id.
 */
namespace PrilaDex.Handel.BusinessLayer.Entities
{
    public class AccountingScheme
	{
        public int Id { get; set; }
        public string Shortcut { get; set; }
        public string Name { get; set; }
        public string DocumentType { get; set; }
        public int DocumentTypeId { get; set; }
        public bool IsActive { get; set; }
	}
}
