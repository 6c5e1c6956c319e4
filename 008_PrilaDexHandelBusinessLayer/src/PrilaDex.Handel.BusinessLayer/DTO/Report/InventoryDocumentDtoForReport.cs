/*
 * Holds the header of one warehouse document for reports: numbering, dates, net value, export and
 * import flags, the issuing warehouse and the authorised person. InventoryDocumentRootDtoForReport
 * embeds it next to company and contractor data. The System import serves the nullable DateTime
 * fields. Each property's Polish DisplayName is the caption shown in place of its name.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
    /// <summary>
    /// Only plain settable properties, so value-type fields read 0 or false and strings read null
    /// until filled.
    /// </summary>
    public class InventoryDocumentDtoForReport
    {
        [System.ComponentModel.DisplayName("ID dokumentu magazynowego")]
        public int Id { get; set; }
        [System.ComponentModel.DisplayName("Aktywny")]
        public bool IsActive { get; set; }
        [System.ComponentModel.DisplayName("Skrót typu dokumentu")]
        public string DocumentTypeShortcut { get; set; }
        [System.ComponentModel.DisplayName("Skrót numeracji")]
        public string NumerationShortcut { get; set; }
        /// <summary>
        /// Period, NumerationDepartmentId and Tag are non-nullable, so an unset value reads as 0.
        /// KindId is the only nullable id in this class.
        /// </summary>
        [System.ComponentModel.DisplayName("Okres")]
        public short Period { get; set; }
        [System.ComponentModel.DisplayName("Seria dział")]
        public int NumerationDepartmentId { get; set; }
        [System.ComponentModel.DisplayName("Rodzaj")]
        public int? KindId { get; set; }
        [System.ComponentModel.DisplayName("Tag")]
        public short Tag { get; set; }
        [System.ComponentModel.DisplayName("Numer")]
        public string DocumentNumber { get; set; }
        [System.ComponentModel.DisplayName("Nazwa dokumentu")]
        public string Name { get; set; }
        [System.ComponentModel.DisplayName("Opis")]
        public string Description { get; set; }
        [System.ComponentModel.DisplayName("Nazwa odbiorcy")]
        public string RecipientName { get; set; }
        [System.ComponentModel.DisplayName("Data wystawienia")]
        public DateTime? IssueDate { get; set; }
        [System.ComponentModel.DisplayName("Data operacji")]
        public DateTime? OperationDate { get; set; }
        /// <summary>
        /// The label shown for InRegisterDate is the Polish for settlement deadline. Reports show
        /// the label, so that is the meaning readers see for whatever date is mapped here.
        /// </summary>
        [System.ComponentModel.DisplayName("Termin rozliczenia")]
        public DateTime? InRegisterDate { get; set; }
        /// <summary>
        /// ValueNet is the only amount in this record and is decimal. There are no gross or VAT
        /// fields for warehouse documents here.
        /// </summary>
        [System.ComponentModel.DisplayName("Netto")]
        public decimal ValueNet { get; set; }
        /// <summary>
        /// PriceKind is a short code here, while OrderDocumentDtoForReport keeps PriceKind as text,
        /// so values do not copy between them without conversion.
        /// </summary>
        [System.ComponentModel.DisplayName("Rodzaj Ceny")]
        public short PriceKind { get; set; }
        [System.ComponentModel.DisplayName("Export Fk")]
        public bool FkExported { get; set; }
        [System.ComponentModel.DisplayName("Zaimportowany z oddziału")]
        public bool HmImported { get; set; }
        [System.ComponentModel.DisplayName("Schemat")]
        public string AccountingPattern { get; set; }
        [System.ComponentModel.DisplayName("Data utworzenia")]
        public DateTime? CreationDate { get; set; }
        [System.ComponentModel.DisplayName("Data modyfikacji")]
        public DateTime? ModificationDate { get; set; }
        [System.ComponentModel.DisplayName("Miejsce wystawienia")]
        public string InventoryCity { get; set; }
        [System.ComponentModel.DisplayName("Kod magazynu")]
        public string InventoryCode { get; set; }
        [System.ComponentModel.DisplayName("Nazwa magazynu")]
        public string InventoryName { get; set; }
        [System.ComponentModel.DisplayName("Osoba upoważniona")]
        public string UserFullName { get; set; }
        [System.ComponentModel.DisplayName("Werjsa Produktu")]
        public string ProductVersion { get; set; }
        [System.ComponentModel.DisplayName("Notatka")]
        public string NoticeForReport { get; set; }
    }
}
