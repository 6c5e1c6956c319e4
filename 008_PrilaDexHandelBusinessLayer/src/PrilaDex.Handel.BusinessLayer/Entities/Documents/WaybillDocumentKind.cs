/*
 * Plain data holder describing a waybill document kind; it implements ICartIndexKind and adds no
 * logic or validation.
 */
using PrilaDex.Common.Interfaces;

namespace PrilaDex.Handel.BusinessLayer.Entities.Documents
{
    public class WaybillDocumentKind: ICartIndexKind
    {
        public int Id { get; set; }
        public string CardName { get; set; }
        public short DocumentBaseType { get; set; }
        public string DocumentType { get; set; }
        public string DocumentSeries { get; set; }
    }
}
