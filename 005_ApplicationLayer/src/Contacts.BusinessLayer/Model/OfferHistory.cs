/*
 * Models for reading an offer's audit history. OfferHistoryDTO holds raw audit rows for the
 * header, the positions and the attachments, and each row carries its changed columns as an XML
 * string in ColumnsChanges. That XML maps onto FieldChangeList and FieldChange through
 * XmlSerializer attributes. The parsed changes are grouped into ChangeSet objects, and
 * ChangeSetsAtSameTimeAndUser gathers those under one user name and audit date.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Contacts.BusinessLayer.Model
{
    /// <summary>
    /// Historia zmian oferty: wiersze audytu nagłówka, pozycji i załączników (zmienione kolumny jako XML).
    /// </summary>
    public partial class OfferHistoryDTO
    {
        /// <summary>
        /// The three lists start empty rather than null, so callers can add to them or enumerate
        /// them without a null check.
        /// </summary>
        public List<OfferHistoryRow> OfferHistories { get; set; } = new List<OfferHistoryRow>();
        public List<OfferHistoryRow> OfferArticleHistories { get; set; } = new List<OfferHistoryRow>();
        public List<OfferHistoryRow> OfferAttachmentHistories { get; set; } = new List<OfferHistoryRow>();
    }

    /// <summary>
    /// Wiersz audytu: kto, kiedy, rodzaj zmiany (Insert/Update/Delete) i XML zmienionych kolumn.
    /// </summary>
    public partial class OfferHistoryRow
    {
        public int Id { get; set; }
        public string TableName { get; set; }
        public int OfferId { get; set; }
        public int OrignalRowId { get; set; }
        public string AuditUserName { get; set; }
        public DateTime AuditDate { get; set; }
        public string AdditionalInfo { get; set; }
        public string ColumnsChanges { get; set; }
    }

    public partial class ChangeSet
    {
        public string AuditUserName { get; set; }
        public DateTime AuditDate { get; set; }
        public string ChangeType { get; set; }
        public List<FieldChange> OfferFieldChanges { get; set; } = new List<FieldChange>();
        public List<FieldChange> ArticlesFieldChanges { get; set; } = new List<FieldChange>();
        public List<FieldChange> AttachmentsFieldChanges { get; set; } = new List<FieldChange>();
    }

    public partial class ChangeSetsAtSameTimeAndUser
    {
        public string AuditUserName { get; set; }
        public DateTime AuditDate { get; set; }
        public List<ChangeSet> ChangeSets { get; set; } = new List<ChangeSet>();
    }

    public partial class FieldChange
    {
        /// <summary>
        /// GroupId is left out of the XML, so it exists only in memory and stays 0 after
        /// deserialization unless it is set.
        /// </summary>
        [XmlIgnore]
        public int GroupId { get; set; }

        [XmlAttribute]
        public string FieldName { get; set; }

        [XmlAttribute]
        public string NewValue { get; set; }

        [XmlAttribute]
        public string OldValue { get; set; }
    }

    /// <summary>
    /// Zmienione kolumny wiersza: &lt;Changes&gt;&lt;Column FieldName="..." OldValue="..." NewValue="..."/&gt;...&lt;/Changes&gt;.
    /// </summary>
    [XmlRoot("Changes")]
    public partial class FieldChangeList
    {
        /// <summary>
        /// There is no wrapper element, so each item becomes a Column element directly under
        /// Changes. Properties marked XmlAttribute become attributes on it, and a null string
        /// writes no attribute.
        /// </summary>
        [XmlElement("Column")]
        public List<FieldChange> Items { get; set; } = new List<FieldChange>();
    }
}
