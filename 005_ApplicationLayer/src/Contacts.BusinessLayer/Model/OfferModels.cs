/*
 * Core offer model: Offer carries the header, delivery, payment, currency and summary totals, and
 * holds its positions as OfferArticle items. Optional DeliveryDetails and OfferStatus objects sit
 * beside their ids. Supporting types link offer positions to order positions and describe
 * statuses, the number template, tags, attachments, report templates, units and contractor
 * discounts. The ArticleType enum is declared in the Common namespace and is used by
 * OfferArticle.ArticleType.
 */
using System;
using System.Collections.Generic;
using Contacts.BusinessLayer.Common;
using DocumentAttachment = PrilaDex.Handel.Interfaces.DTO.DocumentAttachment;

namespace Contacts.BusinessLayer.Model
{
    /// <summary>
    /// Oferta klasyczna: nagłówek, pozycje, dostawa, płatność, waluta i podsumowanie wartości.
    /// </summary>
    public partial class Offer
    {
        public string OfferNumberFromTemplate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// The flag is kept beside DeliveryDetails, which is a separate object and stays null until
        /// it is assigned.
        /// </summary>
        public bool DeliveryDetailsSameAsContractorData { get; set; }
        public DeliveryDetails DeliveryDetails { get; set; }
        public int? OfferStatusId { get; set; }
        public OfferStatus OfferStatus { get; set; }
        public int? PaymentRegister { get; set; }
        public int? PaymentType { get; set; }
        public string PaymentTypeName { get; set; }
        public string PaymentRegisterName { get; set; }
        public string NoticeText { get; set; }
        public bool IsGrossPrice { get; set; }
        /// <summary>
        /// Attachments and Articles start as empty lists. ExtraData has no initializer and is null
        /// until set.
        /// </summary>
        public ICollection<DocumentAttachment> Attachments { get; set; } = new List<DocumentAttachment>();
        public int? CurrencyId { get; set; }
        public decimal? CurrencyRate { get; set; }
        public string Currency { get; set; }
        public string Tags { get; set; }
        public string ReferenceField { get; set; }
        /// <summary>
        /// The summary totals are plain decimals, so a new offer starts with 0 in each until they
        /// are set.
        /// </summary>
        public decimal SummaryGrossPrice { get; set; }
        public decimal SummaryNetPriceAfterDiscount { get; set; }
        public decimal SummaryNetPriceBeforeDiscount { get; set; }
        public decimal ValueVatPLN { get; set; }
        public int? SellingPriceTypeId { get; set; }
        public string PriceType { get; set; }
        public Dictionary<string, object> ExtraData { get; set; }
        public ICollection<OfferArticle> Articles { get; set; } = new List<OfferArticle>();
        public int OfferCreatorId { get; set; }
    }

    public partial class DeliveryDetails
    {
        public string Name { get; set; }
        public string Street { get; set; }
        public string StreeNumber { get; set; }
        public string PostalCode { get; set; }
        public string Town { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// Pozycja oferty: artykuł z katalogu albo spoza katalogu, ceny, rabat i wartości.
    /// </summary>
    public partial class OfferArticle
    {
        public int Id { get; set; }
        public int OfferId { get; set; }
        public int? ArticleId { get; set; }
        public string ArticleName { get; set; }
        public string ArticleCode { get; set; }
        /// <summary>
        /// With no value assigned, ArticleType is Good, the enum's first member, whose value is 0.
        /// </summary>
        public ArticleType ArticleType { get; set; }
        public string UnitOfMeasurement { get; set; }
        public int VatRateId { get; set; }
        public bool IsFromCatalog { get; set; }
        public string NonCatalogArticleName { get; set; }
        public string ProductDescription { get; set; }
        /// <summary>
        /// DiscountAmount defaults to 0, while DiscountPercent is nullable, so an unset percent is
        /// null and can be told apart from a 0% discount.
        /// </summary>
        public bool IsCustomDiscount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal? DiscountPercent { get; set; }
        public decimal StartPrice { get; set; }
        public decimal PriceListPrice { get; set; }
        public decimal Price { get; set; }
        public string PriceType { get; set; }
        public decimal Quantity { get; set; }
        public decimal ValueAfterDiscount { get; set; }
        public decimal ValueBeforDiscount { get; set; }
        public decimal ValueNet { get; set; }
        public decimal ValueGross { get; set; }
        public decimal ValueVAT { get; set; }
        public int OrdinalNumber { get; set; }
        public DateTime? PlannedCompletionDate { get; set; }
        /// <summary>
        /// QuantityCompleted sits beside Quantity on the same position; both are decimals, so
        /// fractional amounts are allowed.
        /// </summary>
        public decimal QuantityCompleted { get; set; }
        public Dictionary<string, object> ExtraData { get; set; }
    }

    /// <summary>
    /// Pozycja zamówienia wygenerowana z pozycji oferty.
    /// </summary>
    public partial class OfferOrderPosition
    {
        /// <summary>
        /// Pairs an order and its position with an offer and its position, and Quantity records an
        /// amount on that link.
        /// </summary>
        public int OrderId { get; set; }
        public int OrderPositionId { get; set; }
        public int OfferId { get; set; }
        public int OfferPositionId { get; set; }
        public decimal Quantity { get; set; }
    }

    public partial class OfferStatus
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// IsInitial and IsForCopy are independent flags, so one status can have both, either or
        /// neither.
        /// </summary>
        public bool IsInitial { get; set; }
        public bool IsForCopy { get; set; }
        /// <summary>
        /// Optional link by id to a StatusOfferStatusValue; null means no value is assigned.
        /// </summary>
        public int? StatusOfferStatusValueId { get; set; }
    }

    public partial class StatusOfferStatusValue
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Ustawienia ofert w bazie firmy (szablon numeru oferty).
    /// </summary>
    public partial class OfferSettings
    {
        public string OfferNumberTemplate { get; set; }
    }

    public partial class OfferTag
    {
        public string Name { get; set; }
    }

    public partial class OfferAttachment : Attachment
    {
        /// <summary>
        /// OfferId ties the inherited attachment data to one offer.
        /// </summary>
        public int OfferId { get; set; }
    }

    public partial class ReportTemplate
    {
        public string FilePath { get; set; }
        public string Name { get; set; }
    }

    public partial class UnitOfMeasurement
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Upust stały kontrahenta (procent) stosowany do cen katalogowych.
    /// </summary>
    public partial class ContractorDiscount
    {
        public int ContractorId { get; set; }
        public decimal DiscountPercent { get; set; }
    }
}

namespace Contacts.BusinessLayer.Common
{
    /// <summary>
    /// Members take implicit values in order: Good 0, Service 1, Set 2, ProductSet 3, ServiceMargin
    /// 4, Register 5. Inserting or reordering members shifts the numbers of the later ones.
    /// </summary>
    public enum ArticleType
    {
        Good,
        Service,
        Set,
        ProductSet,
        ServiceMargin,
        Register
    }
}
