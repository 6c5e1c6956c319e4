/*
 * Links a document type, by DocumentTypeId, to its KsefAutoSendEnum setting.
 */
using PrilaDex.HandelBusinessLayer.Enums;

namespace PrilaDex.Handel.BusinessLayer.Entities
{
    public class DocumentTypeKsefSetting
    {
        public int DocumentTypeId { get; set; }
        public KsefAutoSendEnum AutoSend { get; set; }
    }
}
