/*
 * Describes an offer in the shape used for printing. OfferLocalizableDTO holds header fields and
 * totals and refers to nested contact, contractor, company, payment and delivery objects, which
 * the other classes describe. Amounts are decimals and dates are nullable. Values such as price
 * type, status and an article line's VAT rate are already text for display. The classes carry no
 * logic, so whoever fills them decides which nested objects are present.
 */
using System;
using System.Collections.Generic;

namespace Contacts.BusinessLayer.DTOs.LocalizableDTOs
{
    /// <summary>
    /// Oferta do wydruku (szablony .repx); typ rozszerzany w czasie działania o pola wtyczek i listę artykułów.
    /// </summary>
    public class OfferLocalizableDTO
    {
        public string Currency { get; set; }
        public string PriceType { get; set; }
        public string OfferNumberFromTemplate { get; set; }
        public string OfferStatus { get; set; }
        public DateTime? OfferDate { get; set; }
        public string Subject { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Tags { get; set; }
        public string BasePrice { get; set; }
        public decimal? CurrencyRate { get; set; }
        /// <summary>
        /// This is only a flag: nothing in this class copies contractor data into DeliveryDetails
        /// when it is true.
        /// </summary>
        public bool DeliveryDetailsSameAsContractorData { get; set; }
        public string NoticeText { get; set; }
        public decimal SummaryGrossPrice { get; set; }
        public decimal SummaryNetPrice { get; set; }
        public string ReferenceField { get; set; }
        public string DepartmentName { get; set; }
        /// <summary>
        /// Despite the name, this sits beside the gross and net sums. Its report counterpart is
        /// captioned "Wartość VAT" (VAT value), so it holds an amount, not a percentage.
        /// </summary>
        public decimal SummaryVatRate { get; set; }
        public string User { get; set; }
        /// <summary>
        /// IsContactSet and IsContractorSet let a template test for presence with a flag instead of
        /// checking Contact or Contractor for null.
        /// </summary>
        public bool IsContactSet { get; set; }
        public bool IsContractorSet { get; set; }
        public ContactLocalizableDTO Contact { get; set; }
        public DeliveryDetailsLocalizableDTO DeliveryDetails { get; set; }
        public ContractorLocalizableDTO Contractor { get; set; }
        public CompanyLocalizableDTO Company { get; set; }
        public PaymentLocalizableDTO Payment { get; set; }
    }

    /// <summary>
    /// A printable offer line. ValueBeforDiscount, DiscountAmount and ValueAfterDiscount give the
    /// discount breakdown, and ValueNet, ValueVAT and ValueGross give the tax breakdown.
    /// </summary>
    public class OfferArticleLocalizableDTO
    {
        public int OrdinalNumber { get; set; }
        public string ArticleCode { get; set; }
        public string NonCatalogArticleName { get; set; }
        public string PriceType { get; set; }
        public decimal PriceListPrice { get; set; }
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// Because it is nullable, a line with no percentage discount can be told apart from one
        /// with zero percent.
        /// </summary>
        public decimal? DiscountPercent { get; set; }
        public decimal ValueBeforDiscount { get; set; }
        public decimal DiscountAmount { get; set; }
        public string UnitOfMeasurement { get; set; }
        public decimal ValueAfterDiscount { get; set; }
        public decimal ValueGross { get; set; }
        public DateTime? PlannedCompletionDate { get; set; }
        public decimal ValueVAT { get; set; }
        public decimal ValueNet { get; set; }
        public string VatRate { get; set; }
        public decimal QuantityCompleted { get; set; }
    }

    /// <summary>
    /// The address is nested in an AdressLocalizableDTO, whereas ContactDtoForReport keeps the same
    /// parts as flat string fields.
    /// </summary>
    public class ContactLocalizableDTO
    {
        public string CompanyName { get; set; }
        public string Notice { get; set; }
        public List<string> Connections { get; set; }
        public string Contractor { get; set; }
        public string Nip { get; set; }
        public AdressLocalizableDTO Address { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Owner { get; set; }
        public string Position { get; set; }
        public string Tags { get; set; }
        public string WwwAddress { get; set; }
        public string DefaultEmail { get; set; }
        public string DefaultPhoneNumber { get; set; }
    }

    public class ContractorLocalizableDTO
    {
        public string Name { get; set; }
        public string EvidenceNumber { get; set; }
        /// <summary>
        /// The property is spelled Adress here and in CompanyLocalizableDTO, but Address in
        /// ContactLocalizableDTO, so any code or template that refers to them must use the spelling
        /// as declared.
        /// </summary>
        public AdressLocalizableDTO Adress { get; set; }
        public string Shortcut { get; set; }
    }

    public class AdressLocalizableDTO
    {
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string Street { get; set; }
        public string Country { get; set; }
    }

    public class CompanyLocalizableDTO
    {
        public AdressLocalizableDTO Adress { get; set; }
        public string Name { get; set; }
        public string Nip { get; set; }
    }

    public class PaymentLocalizableDTO
    {
        public string PaymentType { get; set; }
        public string PaymentRegister { get; set; }
        public BankLocalizableDTO BankDetails { get; set; }
    }

    public class BankLocalizableDTO
    {
        public string Name { get; set; }
        public string AccountNumber { get; set; }
        public string Currency { get; set; }
        public string Swift { get; set; }
    }

    /// <summary>
    /// The delivery address is held as flat fields and uses Town instead of City, unlike
    /// AdressLocalizableDTO.
    /// </summary>
    public class DeliveryDetailsLocalizableDTO
    {
        public string Name { get; set; }
        public string Street { get; set; }
        public string Town { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
    }
}
