/*
 * Holds the header of one order for reports: dates, totals, currency, payment and bank data,
 * numbering and status. Totals appear twice: VatValue, GrossValue and NetValue as decimal, and
 * Vat, Brutto and Netto as double. Each is set on its own, so a report must read the set that was
 * filled. OrderDocumentRootDtoForReport embeds this record with company, buyer and recipient data.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
    public class OrderDocumentDtoForReport
    {
        [System.ComponentModel.DisplayName("Data wystawienia")]
        public DateTime? IssueDate { get; set; }
        [System.ComponentModel.DisplayName("Termin ważności")]
        public DateTime? MaturityDate { get; set; }
        /// <summary>
        /// These decimal totals start at 0. They are independent of the double Netto, Brutto and
        /// Vat below, since nothing in this class computes one from the other.
        /// </summary>
        [System.ComponentModel.DisplayName("Wartość Vat")]
        public decimal VatValue { get; set; }
        [System.ComponentModel.DisplayName("Wartość brutto")]
        public decimal GrossValue { get; set; }
        [System.ComponentModel.DisplayName("Wartość netto")]
        public decimal NetValue { get; set; }
        [System.ComponentModel.DisplayName("Waluta")]
        public string Currency { get; set; }
        [System.ComponentModel.DisplayName("Numer dokumentu")]
        public string DocumentNumber { get; set; }
        [System.ComponentModel.DisplayName("Forma płatności")]
        public string PaymentFormName { get; set; }
        [System.ComponentModel.DisplayName("Numer konta")]
        public string AccountNumber { get; set; }
        [System.ComponentModel.DisplayName("Nazwa banku")]
        public string BankName { get; set; }
        [System.ComponentModel.DisplayName("Werjsa Produktu")]
        public string ProductVersion { get; set; }
        [System.ComponentModel.DisplayName("Id zamówienia")]
        public int Id { get; set; }
        /// <summary>
        /// State is a raw short code. The readable status text is kept separately in
        /// DocumentStatusDescription.
        /// </summary>
        [System.ComponentModel.DisplayName("Status")]
        public short State { get; set; }
        [System.ComponentModel.DisplayName("Notatka")]
        public string NoticeForReport { get; set; }
        [System.ComponentModel.DisplayName("Skrót numeru")]
        public string NumerationShortcut { get; set; }
        [System.ComponentModel.DisplayName("Skrót numeru")]
        public int NumberInNumeration { get; set; }
        [System.ComponentModel.DisplayName("Okres")]
        public short Period { get; set; }
        [System.ComponentModel.DisplayName("Nazwa")]
        public string Name { get; set; }
        [System.ComponentModel.DisplayName("Data sprzedaży")]
        public DateTime? OperationDate { get; set; }
        [System.ComponentModel.DisplayName("Opis")]
        public string Description { get; set; }
        [System.ComponentModel.DisplayName("Skrót podtypu dokumentu")]
        public string DocumentSubtypeShortcut { get; set; }
        [System.ComponentModel.DisplayName("Netto")]
        public double Netto { get; set; }
        [System.ComponentModel.DisplayName("Brutto")]
        public double Brutto { get; set; }
        [System.ComponentModel.DisplayName("Vat")]
        public double Vat { get; set; }
        [System.ComponentModel.DisplayName("Rodzaj ceny")]
        public string PriceKind { get; set; }
        /// <summary>
        /// DocumentAmount, CurrencyRate and the two in-currency totals are double and stay 0 when
        /// not set. The order keeps a single currency rate, while the sale record stores separate
        /// VAT and CIT rates.
        /// </summary>
        [System.ComponentModel.DisplayName("Liczba dokumentu")]
        public double DocumentAmount { get; set; }
        [System.ComponentModel.DisplayName("Wartość waluty")]
        public double CurrencyRate { get; set; }
        [System.ComponentModel.DisplayName("Netto w walucie")]
        public double NettoInCurrency { get; set; }
        [System.ComponentModel.DisplayName("Brutto w walucie")]
        public double GrossInCurrency { get; set; }
        /// <summary>
        /// CreationDate and ModificationDate are nullable, so a record built without them shows
        /// empty dates rather than DateTime.MinValue.
        /// </summary>
        [System.ComponentModel.DisplayName("Data utworzenia")]
        public DateTime? CreationDate { get; set; }
        [System.ComponentModel.DisplayName("Data modyfikacji")]
        public DateTime? ModificationDate { get; set; }
        [System.ComponentModel.DisplayName("Skrót statusu dokumentu")]
        public string DocumentStatusDescription { get; set; }
        [System.ComponentModel.DisplayName("Kod dokumentu")]
        public string DocumentCode { get; set; }

    }
}
