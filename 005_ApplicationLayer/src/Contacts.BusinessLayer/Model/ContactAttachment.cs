/*
 * Attachment subtype tied to one contact through its ContactId key.
 */
namespace Contacts.BusinessLayer.Model
{
    public partial class ContactAttachment : Attachment
    {
        public int ContactId { get; set; }
    }
}
