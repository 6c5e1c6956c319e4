/*
 * Defines the top-level report object for a sale document and a small helper type for documents
 * linked to it. SaleDocumentRootDtoForReport gathers the sale header, company data, buyer,
 * recipient, grouped VAT totals, linked warehouse and payment documents, and the product line.
 * RelatedDocumentForReport gives each linked document a code and a date.
 */
using System;
using System.Collections.Generic;

namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
    /// <summary>
    /// Both related-document lists use this type. DateW is nullable, so a linked document without a
    /// date shows null.
    /// </summary>
    public class RelatedDocumentForReport
    {
        [System.ComponentModel.DisplayName("Kod dokumentu")]
        public string DocumentCode { get; set; }
        [System.ComponentModel.DisplayName("Data")]
        public DateTime? DateW { get; set; }
    }
    public class SaleDocumentRootDtoForReport
    {
        /// <summary>
        /// Id has no DisplayName, so tools that read descriptor labels show the plain property name
        /// for it.
        /// </summary>
        public int Id { get; set; }
        [System.ComponentModel.DisplayName("Faktura")]
        public SaleDocumentDtoForReport SaleDocumentDtoForReport { get; set; }
        [System.ComponentModel.DisplayName("Dane firmy")]
        public CompanyDtoForReport CompanyDtoForReport { get; set; }
        [System.ComponentModel.DisplayName("Nabywca")]
        public ContractorDtoForReport Buyer { get; set; }
        [System.ComponentModel.DisplayName("Odbiorca")]
        public ContractorRecipientDtoForReport Recipient { get; set; }
        /// <summary>
        /// The three lists start null, not empty, so code reading them must handle null as well as
        /// an empty list.
        /// </summary>
        [System.ComponentModel.DisplayName("Zgrupowane stawki VAT")]
        public List<VatValuesSummary> VatValuesForSummary { get; set; }
        [System.ComponentModel.DisplayName("Powiązane dokumenty magazynowe")]
        public List<RelatedDocumentForReport> InventoryRelatedDocuments { get; set; }
        [System.ComponentModel.DisplayName("Powiązane dokumenty pieniężne")]
        public List<RelatedDocumentForReport> PaymentRelatedDocuments { get; set; }
        [System.ComponentModel.DisplayName("Linia Produktu")]
        public string ProductLine { get; set; }


    }
}
