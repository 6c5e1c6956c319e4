/*
 * Pairs a user id with a document type, given both as an id and as a code, in a simple permission
 * record.
 */
namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class DocumentTypePermission
    {
        public DocumentTypePermission ()
        {
        }

        #region PROPERTIES
        public int UserId { get; set; }
        public int DocumentTypeId { get; set; }
        public string DocumentTypeCode { get; set; }
        #endregion
    }
}
