/*
 * Maps an id to a text description, keyed by a DocumentsTypesDescriptionsEnum document-type value,
 * with virtual auto-properties.
 */
using PrilaDex.HandelBusinessLayer.Enums;


namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class DocumentsTypesDescriptions
    {
        public DocumentsTypesDescriptions() { }
        public virtual int Id { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// Typed as the enum, so an integer stored for it is read back as that enum value, even if
        /// no named member matches.
        /// </summary>
        public virtual DocumentsTypesDescriptionsEnum IdDocumentType { get; set; }
    }
}
