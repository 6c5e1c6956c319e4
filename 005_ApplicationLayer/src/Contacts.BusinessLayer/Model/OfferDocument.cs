using System;

namespace Contacts.BusinessLayer.Model
{
    /// <summary>
    /// Oferta: pola dokumentu oferty nowego typu (rodzaj, data wystawienia, zerowa stawka VAT, etykieta, kwota do zapłaty,
    /// dane kontrahenta i odbiorcy); pozostałe pola oferty są w OfferModels.cs.
    /// </summary>
    public partial class Offer
    {
        public int? KindId { get; set; }
        public DateTime? IssueDate { get; set; }
        public bool ZeroVatRate { get; set; }
        public string Tag { get; set; }
        public decimal? AmountToPay { get; set; }
        public OfferContractorAndReceiver OfferContractorAndReceiver { get; set; }
    }

    /// <summary>
    /// Pozycja oferty: pola pozycji dokumentu oferty nowego typu (typ ceny, cena cennikowa w walucie, odwrotne obciążenie).
    /// </summary>
    public partial class OfferArticle
    {
        public int? PriceTypeId { get; set; }
        public decimal PriceListPriceInCurrency { get; set; }
        public bool ReverseCharge { get; set; }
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
