/*
 * Holds the header of one sale document for reports: number, dates, amounts to pay with their
 * spelled-out text, totals in base and foreign currency, payment and bank data, numbering, export
 * flags, currency rates and a split-payment flag. SaleDocumentRootDtoForReport embeds it under the
 * label for invoice, together with company, buyer, recipient, VAT summary and related documents.
 * Values are only stored here, and this class derives none of them from another.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
    public class SaleDocumentDtoForReport
    {
        [System.ComponentModel.DisplayName("Numer dokumentu")]
        public string DocumentNumber { get; set; }
        [System.ComponentModel.DisplayName("Data wystawienia")]
        public DateTime? IssueDate { get; set; }
        [System.ComponentModel.DisplayName("Termin płatności")]
        public DateTime? MaturityDate { get; set; }
        /// <summary>
        /// AmountToPay is the only nullable amount, so an unset amount to pay reads as null while
        /// every other decimal reads as 0.
        /// </summary>
        [System.ComponentModel.DisplayName("Do zapłaty")]
        public decimal? AmountToPay { get; set; }
        /// <summary>
        /// AmountToPayInWords and GrassValueInWords are plain strings with no link to their
        /// numbers. Set them together with AmountToPay and GrossValue, or the printed figure and
        /// its wording can disagree.
        /// </summary>
        [System.ComponentModel.DisplayName("Do zapłaty słownie")]
        public string AmountToPayInWords { get; set; }
        [System.ComponentModel.DisplayName("Wartość Vat")]
        public decimal VatValue { get; set; }
        [System.ComponentModel.DisplayName("Wartość brutto")]
        public decimal GrossValue { get; set; }
        [System.ComponentModel.DisplayName("Wartość brutto słownie")]
        public string GrassValueInWords { get; set; }
        [System.ComponentModel.DisplayName("Wartość netto")]
        public decimal NetValue { get; set; }
        [System.ComponentModel.DisplayName("Forma płatności")]
        public string PaymentFormName { get; set; }
        [System.ComponentModel.DisplayName("Numer konta")]
        public string AccountNumber { get; set; }
        [System.ComponentModel.DisplayName("Nazwa banku")]
        public string BankName { get; set; }
        /// <summary>
        /// SaleDate is labelled as the sale period and SaleDate1 as the sale date. The labels, not
        /// the names, tell the two apart in a report.
        /// </summary>
        [System.ComponentModel.DisplayName("Okres sprzedaży")]
        public DateTime? SaleDate { get; set; }
        [System.ComponentModel.DisplayName("Data sprzedaży")]
        public DateTime? SaleDate1 { get; set; }
        [System.ComponentModel.DisplayName("Notatka")]
        public string NoticeForReport { get; set; }
        [System.ComponentModel.DisplayName("Wersja Productu")]
        public string ProductVersion { get; set; }
        [System.ComponentModel.DisplayName("Miejsce wystawienia")]
        public string DepartmentCity { get; set; }
        [System.ComponentModel.DisplayName("Id dokumentu")]
        public int Id { get; set; }
        [System.ComponentModel.DisplayName("Jest aktywny")]
        public bool IsActive { get; set; }
        [System.ComponentModel.DisplayName("Skrót typu dokumentu")]
        public string DocumentTypeShortcut { get; set; }
        [System.ComponentModel.DisplayName("Skrót numeracji")]
        public string NumerationShortcut { get; set; }
        [System.ComponentModel.DisplayName("Okres")]
        public short Period { get; set; }
        [System.ComponentModel.DisplayName("Nazwa")]
        public string Name { get; set; }
        [System.ComponentModel.DisplayName("Opis")]
        public string Description { get; set; }
        [System.ComponentModel.DisplayName("Data operacji")]
        public DateTime? OperationDate { get; set; }
        [System.ComponentModel.DisplayName("Data w rejestrze")]
        public DateTime? InRegisterDate { get; set; }
        [System.ComponentModel.DisplayName("Typ rezerwacji")]
        public short ReservationType { get; set; }
        /// <summary>
        /// Discount is a document-level decimal that defaults to 0. Netto, Vat, NettoInCurrency and
        /// GrossInCurrency below repeat amounts as decimal alongside NetValue, VatValue and
        /// GrossValue. Each is set separately, and nothing here keeps them equal.
        /// </summary>
        [System.ComponentModel.DisplayName("Rabat")]
        public decimal Discount { get; set; }
        [System.ComponentModel.DisplayName("Netto")]
        public decimal Netto { get; set; }
        [System.ComponentModel.DisplayName("VAT")]
        public decimal Vat { get; set; }
        [System.ComponentModel.DisplayName("Netto w walucie")]
        public decimal NettoInCurrency { get; set; }
        [System.ComponentModel.DisplayName("Brutto w walucie")]
        public decimal GrossInCurrency { get; set; }
        [System.ComponentModel.DisplayName("Export Fk")]
        public bool FkExported { get; set; }
        [System.ComponentModel.DisplayName("Import z odziału")]
        public bool HmImported { get; set; }
        [System.ComponentModel.DisplayName("Waluta")]
        public string Currency { get; set; }
        /// <summary>
        /// CurrencyRateVAT and CurrencyRateCIT are separate decimal rates, per their labels, and
        /// both stay 0 until set.
        /// </summary>
        [System.ComponentModel.DisplayName("Kurs VAT")]
        public decimal CurrencyRateVAT { get; set; }
        [System.ComponentModel.DisplayName("Kurs CIT")]
        public decimal CurrencyRateCIT { get; set; }
        [System.ComponentModel.DisplayName("Wzór")]
        public string AccountingPattern { get; set; }
        [System.ComponentModel.DisplayName("Data utworzenia")]
        public DateTime? CreationDate { get; set; }
        [System.ComponentModel.DisplayName("Data modyfikacji")]
        public DateTime? ModificationDate { get; set; }
        /// <summary>
        /// RegisterTypeId is nullable, so a missing register type shows as null rather than 0.
        /// </summary>
        [System.ComponentModel.DisplayName("Id rodzaju rejestru")]
        public int? RegisterTypeId { get; set; }
        /// <summary>
        /// SplitPayment is a plain bool, labelled as split payment, and is false by default.
        /// </summary>
        [System.ComponentModel.DisplayName("Podzielona płatność")]
        public bool SplitPayment { get; set; }
    }
}
