/*
 * Defines the data of an offer document: an interface that extends the shared IDocumentDTO, a
 * class that implements it, and a position class that implements ISalePositionDTO. The list of
 * positions and the dynamic-field dictionaries start as empty instances, so a new object can be
 * filled without null checks. Amounts are decimals. Most identifiers are nullable, so a choice not
 * yet made is null rather than zero.
 */
using System;
using System.Collections.Generic;
using PrilaDex.Handel.Interfaces.DTO.Documents;
using PrilaDex.Handel.Interfaces.DTO.Positions;

namespace Contacts.BusinessLayer.DTOs.NewOffer
{
    /// <summary>
    /// Dane dokumentu oferty (nowej) przekazywane między formatką a usługą zapisu.
    /// </summary>
    public partial interface IOfferDocumentDTO : IDocumentDTO
    {
        int? DepartmentId { get; set; }
        string DepartmentCode { get; set; }
        /// <summary>
        /// TableId is a plain int, unlike the nullable ids around it, so it always has a value and
        /// defaults to zero.
        /// </summary>
        int TableId { get; set; }
        /// <summary>
        /// OfferNumber and OfferNumberFromTemplate are separate strings. Both printed DTOs carry
        /// only OfferNumberFromTemplate.
        /// </summary>
        string OfferNumber { get; set; }
        string OfferNumberFromTemplate { get; set; }
        string Subject { get; set; }
        int? ContactId { get; set; }
        DateTime? OfferDate { get; set; }
        DateTime? ExpirationDate { get; set; }
        DateTime? IssueDate { get; set; }
        int? PaymentRegisterId { get; set; }
        int? PaymentFormId { get; set; }
        string PaymentFormName { get; set; }
        string PaymentRegisterCode { get; set; }
        bool IsCurrencyVisible { get; set; }
        string Currency { get; set; }
        decimal? CurrencyRate { get; set; }
        /// <summary>
        /// ZeroVatRate is a flag for the whole document, kept apart from each position's own
        /// VatRateId.
        /// </summary>
        bool ZeroVatRate { get; set; }
        int? SellingPriceTypeId { get; set; }
        /// <summary>
        /// Being nullable, IsGross has three states: gross, net, or not chosen.
        /// </summary>
        bool? IsGross { get; set; }
        int? OfferStatusId { get; set; }
        string Tags { get; set; }
        string ReferenceField { get; set; }
        string Tag { get; set; }
        int? KindId { get; set; }
        /// <summary>
        /// AmountToPay is nullable, while the totals below are plain decimals that default to zero.
        /// </summary>
        decimal? AmountToPay { get; set; }
        decimal GrossValue { get; set; }
        decimal ValueVat { get; set; }
        decimal ValueNet { get; set; }
        /// <summary>
        /// The summary net value is stored both before and after discount, but the summary gross
        /// value has only one field.
        /// </summary>
        decimal SummaryGrossPrice { get; set; }
        decimal SummaryNetPriceAfterDiscount { get; set; }
        decimal SummaryNetPriceBeforeDiscount { get; set; }
        /// <summary>
        /// The list is typed by the interface, so it can hold OfferPositionDTO or any other
        /// ISalePositionDTO implementation.
        /// </summary>
        List<ISalePositionDTO> Positions { get; set; }
    }

    public partial class OfferDocumentDTO : IOfferDocumentDTO
    {
        public int Id { get; set; }
        public int? ContractorId { get; set; }
        public int? ReceiverId { get; set; }
        public string ContractorName { get; set; }
        public string ReceiverName { get; set; }
        public bool IsIncidentalContractor { get; set; }
        public bool IsIncidentalReceiver { get; set; }
        public string NoticeText { get; set; }
        /// <summary>
        /// Starts as an empty dictionary, so entries can be added at once. Values are untyped
        /// objects, so readers must cast them.
        /// </summary>
        public Dictionary<string, object> DynamicFields { get; set; } = new Dictionary<string, object>();
        public int? DepartmentId { get; set; }
        public string DepartmentCode { get; set; }
        public int TableId { get; set; }
        public string OfferNumber { get; set; }
        public string OfferNumberFromTemplate { get; set; }
        public string Subject { get; set; }
        public int? ContactId { get; set; }
        public DateTime? OfferDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? IssueDate { get; set; }
        public int? PaymentRegisterId { get; set; }
        public int? PaymentFormId { get; set; }
        public string PaymentFormName { get; set; }
        public string PaymentRegisterCode { get; set; }
        public bool IsCurrencyVisible { get; set; }
        public string Currency { get; set; }
        public decimal? CurrencyRate { get; set; }
        public bool ZeroVatRate { get; set; }
        public int? SellingPriceTypeId { get; set; }
        public bool? IsGross { get; set; }
        public int? OfferStatusId { get; set; }
        public string Tags { get; set; }
        public string ReferenceField { get; set; }
        public string Tag { get; set; }
        public int? KindId { get; set; }
        public decimal? AmountToPay { get; set; }
        public decimal GrossValue { get; set; }
        public decimal ValueVat { get; set; }
        public decimal ValueNet { get; set; }
        public decimal SummaryGrossPrice { get; set; }
        public decimal SummaryNetPriceAfterDiscount { get; set; }
        public decimal SummaryNetPriceBeforeDiscount { get; set; }
        /// <summary>
        /// Initialised to an empty list, so a new document has zero positions rather than null.
        /// </summary>
        public List<ISalePositionDTO> Positions { get; set; } = new List<ISalePositionDTO>();
    }

    /// <summary>
    /// Pozycja dokumentu oferty.
    /// </summary>
    public partial class OfferPositionDTO : ISalePositionDTO
    {
        /// <summary>
        /// Id is nullable, so a position can exist without an id.
        /// </summary>
        public int? Id { get; set; }
        public int OrdinalNumber { get; set; }
        public int? ProductId { get; set; }
        public string ProductCode { get; set; }
        public string ProductDescription { get; set; }
        public string UnitOfMeasurement { get; set; }
        public decimal Quantity { get; set; }
        public int? PriceTypeId { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// DiscountPercent is a plain decimal here, whereas the printed article line keeps it
        /// nullable. A position with no discount therefore carries 0.
        /// </summary>
        public decimal DiscountPercent { get; set; }
        public decimal DiscountAmountInCurrency { get; set; }
        public decimal ValueNet { get; set; }
        public decimal ValueVat { get; set; }
        public decimal ValueGross { get; set; }
        public decimal ValueAfterDiscount { get; set; }
        public decimal ValueBeforDiscount { get; set; }
        public decimal PriceListPriceInCurrency { get; set; }
        public int? VatRateId { get; set; }
        public bool ReverseCharge { get; set; }
        /// <summary>
        /// The product info type is written with its fully qualified name rather than imported with
        /// a using directive.
        /// </summary>
        public PrilaDex.Handel.Interfaces.DTO.Products.DocumentProductInfo Product { get; set; }
        public Dictionary<string, object> DynamicFields { get; set; } = new Dictionary<string, object>();
        /// <summary>
        /// DynamicFields and ExtraData are two separate dictionaries, and both start empty.
        /// </summary>
        public Dictionary<string, object> ExtraData { get; set; } = new Dictionary<string, object>();
    }
}
