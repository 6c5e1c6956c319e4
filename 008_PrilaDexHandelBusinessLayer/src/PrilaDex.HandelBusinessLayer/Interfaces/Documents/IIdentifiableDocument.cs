/*
 * Exposes a document's identity as a DocumentPositionIdentity through a read-only property.
 */
using PrilaDex.HandelBusinessLayer.Entities.Documents;

namespace PrilaDex.HandelBusinessLayer.Interfaces.Documents
{
    public interface IIdentifiableDocument
    {
        DocumentPositionIdentity DocumentIdentity { get; }
    }
}
