/*
 * Shapes offer data into a report data source. OfferRootDtoForReport groups the offer, the
 * contractor, the company and a VAT summary list, and OfferDtoForReport nests the contact, the
 * creator and the receiver. DisplayName attributes give Polish captions that the component model
 * reports as display names, while the property names stay unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PrilaDex.Handel.BusinessLayer.DTO.Report;

namespace Contacts.BusinessLayer.DTOs.NewOffer.Report
{
    /// <summary>
    /// Źródło danych wydruku oferty: nagłówek, kontrahent, firma i podsumowanie VAT.
    /// </summary>
    public partial class OfferRootDtoForReport
    {
        [DisplayName("Oferta")]
        public OfferDtoForReport OfferDtoForReport { get; set; }

        [DisplayName("Kontrahent")]
        public ContractorDtoForReport Contractor { get; set; }

        [DisplayName("Firma")]
        public CompanyDtoForReport Company { get; set; }

        /// <summary>
        /// VatValuesSummary comes from the PrilaDex.Handel report DTO namespace imported at the top
        /// of this file.
        /// </summary>
        [DisplayName("Podsumowanie VAT")]
        public List<VatValuesSummary> VatValuesForSummary { get; set; }
    }

    public partial class OfferDtoForReport
    {
        [DisplayName("Temat")]
        public string Subject { get; set; }
        [DisplayName("Waluta")]
        public string Currency { get; set; }
        [DisplayName("Kurs waluty")]
        public decimal? CurrencyRate { get; set; }
        [DisplayName("Dane dostawy takie jak kontrahenta")]
        public bool DeliveryDetailsSameAsContractorData { get; set; }
        [DisplayName("Data ważności")]
        public DateTime? ExpirationDate { get; set; }
        [DisplayName("Uwagi")]
        public string NoticeText { get; set; }
        [DisplayName("Data oferty")]
        public DateTime? OfferDate { get; set; }
        [DisplayName("Numer oferty")]
        public string OfferNumberFromTemplate { get; set; }
        [DisplayName("Status")]
        public string OfferStatus { get; set; }
        [DisplayName("Typ ceny")]
        public string PriceType { get; set; }
        [DisplayName("Pole referencyjne")]
        public string ReferenceField { get; set; }
        /// <summary>
        /// The summary values are nullable here, unlike the plain decimals in OfferLocalizableDTO,
        /// so a report can show them as empty.
        /// </summary>
        [DisplayName("Wartość brutto")]
        public decimal? SummaryGrossPrice { get; set; }
        [DisplayName("Wartość netto")]
        public decimal? SummaryNetPrice { get; set; }
        /// <summary>
        /// The property name says rate, but the caption says VAT value, so it holds an amount.
        /// </summary>
        [DisplayName("Wartość VAT")]
        public decimal? SummaryVatRate { get; set; }
        [DisplayName("Kontakt")]
        public ContactDtoForReport Contact { get; set; }
        [DisplayName("Czy wybrano kontakt")]
        public bool IsContactSet { get; set; }
        [DisplayName("Forma płatności")]
        public string PaymentTypeName { get; set; }
        [DisplayName("Wystawił")]
        public OfferCreatorDTO OfferCreator { get; set; }
        /// <summary>
        /// Receiver uses ContractorDtoForReport, the same type as the root object's Contractor.
        /// </summary>
        [DisplayName("Odbiorca")]
        public ContractorDtoForReport Receiver { get; set; }
        /// <summary>
        /// This is a ready-made string: nothing here turns a number into words.
        /// </summary>
        [DisplayName("Słownie")]
        public string AmountToPayInWords { get; set; }
    }

    public partial class ContactDtoForReport
    {
        /// <summary>
        /// ContactDtoForReport has no DisplayName attributes, so its fields appear under their
        /// property names.
        /// </summary>
        public string CompanyName { get; set; }
        public string Notice { get; set; }
        public List<string> Connections { get; set; }
        public string Contractor { get; set; }
        public string Nip { get; set; }
        /// <summary>
        /// The address parts are flat and include FlatNumber, HouseNumber and Province, which
        /// AdressLocalizableDTO does not have.
        /// </summary>
        public string City { get; set; }
        public string Country { get; set; }
        public string FlatNumber { get; set; }
        public string HouseNumber { get; set; }
        public string PostalCode { get; set; }
        public string Province { get; set; }
        public string Street { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Position { get; set; }
        public string Tags { get; set; }
        public string WwwAddress { get; set; }
        public string DefaultEmail { get; set; }
        public string DefaultPhoneNumber { get; set; }
        public string Owner { get; set; }
    }

    public partial class OfferCreatorDTO
    {
        /// <summary>
        /// Creator data has up to three phone fields and two e-mail fields, each a separate
        /// property rather than a list.
        /// </summary>
        public string LoginName { get; set; }
        public string FirstName { get; set; }
        public string SecondName { get; set; }
        public string Surname { get; set; }
        public string Telephone1 { get; set; }
        public string Telephone2 { get; set; }
        public string Telephone3 { get; set; }
        public string Email1 { get; set; }
        public string Email2 { get; set; }
    }
}
