using System;
using System.Collections.Generic;

namespace Contacts.BusinessLayer.Model
{
    /// <summary>
    /// Oferta (tu: pola dokumentu oferty nowego typu, jej pozycje i dane kontrahenta i odbiorcy).
    /// </summary>
    public partial class Offer
    {
        public int? KindId { get; set; }
        public string OfferNumberFromTemplate { get; set; }
        public DateTime? IssueDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Subject { get; set; }
        public int? OfferStatusId { get; set; }
        public OfferStatus OfferStatus { get; set; }
        public int? SellingPriceTypeId { get; set; }
        public string PriceType { get; set; }
        public bool? IsGrossPrice { get; set; }
        public int? PaymentRegister { get; set; }
        public string PaymentRegisterName { get; set; }
        public int? PaymentType { get; set; }
        public string PaymentTypeName { get; set; }
        public string Currency { get; set; }
        public decimal? CurrencyRate { get; set; }
        public bool ZeroVatRate { get; set; }
        public string Tags { get; set; }
        public string Tag { get; set; }
        public string ReferenceField { get; set; }
        public string NoticeText { get; set; }
        public int? DeliveryDetailsSameAsContractorData { get; set; }
        public decimal SummaryGrossPrice { get; set; }
        public decimal SummaryNetPriceAfterDiscount { get; set; }
        public decimal SummaryNetPriceBeforeDiscount { get; set; }
        public decimal ValueVatPLN { get; set; }
        public decimal? AmountToPay { get; set; }
        public int OfferCreatorId { get; set; }
        public OfferContractorAndReceiver OfferContractorAndReceiver { get; set; }
        public ICollection<OfferArticle> Articles { get; set; } = new List<OfferArticle>();
    }

    /// <summary>
    /// Pozycja oferty.
    /// </summary>
    public partial class OfferArticle
    {
        public int Id { get; set; }
        public int OfferId { get; set; }
        public int? ArticleId { get; set; }
        public string ArticleName { get; set; }
        public string ArticleCode { get; set; }
        public string ProductDescription { get; set; }
        public string UnitOfMeasurement { get; set; }
        public decimal Quantity { get; set; }
        public int? PriceTypeId { get; set; }
        public decimal Price { get; set; }
        public decimal PriceListPrice { get; set; }
        public decimal PriceListPriceInCurrency { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal? DiscountPercent { get; set; }
        public decimal ValueBeforDiscount { get; set; }
        public decimal ValueAfterDiscount { get; set; }
        public decimal ValueNet { get; set; }
        public decimal ValueVAT { get; set; }
        public decimal ValueGross { get; set; }
        public int VatRateId { get; set; }
        public bool ReverseCharge { get; set; }
        public int OrdinalNumber { get; set; }
        public Dictionary<string, object> ExtraData { get; set; }
    }

    /// <summary>
    /// Dane kontrahenta i odbiorcy oferty w chwili jej zapisu.
    /// </summary>
    public partial class OfferContractorAndReceiver
    {
        public int OfferId { get; set; }
        public int? ContractorId { get; set; }
        public string ContractorName { get; set; }
        public string ContractorNIP { get; set; }
        public string ContractorStreet { get; set; }
        public string ContractorHouseNumber { get; set; }
        public string ContractorFlatNumber { get; set; }
        public string ContractorCode { get; set; }
        public string ContractorCity { get; set; }
        public string ContractorCountrySymbol { get; set; }
        public int? ReceiverId { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverNIP { get; set; }
        public string ReceiverStreet { get; set; }
        public string ReceiverHouseNumber { get; set; }
        public string ReceiverFlatNumber { get; set; }
        public string ReceiverCode { get; set; }
        public string ReceiverCity { get; set; }
        public string ReceiverCountrySymbol { get; set; }
    }

    public partial class OfferStatus
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsInitial { get; set; }
        public int? StatusOfferStatusValueId { get; set; }
    }

    /// <summary>
    /// Rodzaj oferty: wartości domyślne nowego dokumentu oferty.
    /// </summary>
    public partial class OfferKind
    {
        public int Id { get; set; }
        public string CardName { get; set; }
        public int? DepartmentId { get; set; }
        public bool Irremovable { get; set; }
        public bool? IsGross { get; set; }
        public int? PaymentFormId { get; set; }
        public int? PaymentRegisterId { get; set; }
        public int? SellingPriceTypeId { get; set; }
        public bool OfferInCurrency { get; set; }
        public string TagField { get; set; }
    }

    /// <summary>
    /// Dział (tu: pola, które czytają oferty: flaga działu handlowego, aktywność, domyślny rejestr i forma płatności).
    /// </summary>
    public partial class Department
    {
        public int Flag { get; set; }
        public bool IsActive { get; set; } = true;
        public int? PaymentRegisterId { get; set; }
        public int? PaymentFormId { get; set; }
    }

    public partial class UserTeleContact
    {
        public string Telephone2 { get; set; }
        public string Telephone3 { get; set; }
        public string Email2 { get; set; }
    }
}
