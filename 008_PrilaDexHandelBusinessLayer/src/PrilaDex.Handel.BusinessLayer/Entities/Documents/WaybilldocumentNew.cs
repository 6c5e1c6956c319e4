/*
 * Wraps a single waybill document transfer object in one settable property.
 */
using PrilaDex.Handel.BusinessLayer.DTO;

namespace PrilaDex.Handel.BusinessLayer.Entities.Documents
{
    public class WaybilldocumentNew
    {
        public WaybillDocumentDTO Document { get; set; }
    }
}
