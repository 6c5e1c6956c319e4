/*
 * Holds one line item of a document for reports: ordinal number, product identification, unit,
 * quantity, price and price-list price, discount, VAT rate, and net, VAT and gross values. All
 * money and quantity fields are decimal, so they start at 0 and keep decimal rounding. Only the
 * VAT rate value is a double.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
    public class PositionDtoForReport
    {
        /// <summary>
        /// Id is nullable, so a line without a stored id can still be represented. OrdinalNumber is
        /// a separate non-nullable int.
        /// </summary>
        [System.ComponentModel.DisplayName("Id")]
        public int? Id { get; set; }
        [System.ComponentModel.DisplayName("Numer porządkowy")]
        public int OrdinalNumber { get; set; }
        [System.ComponentModel.DisplayName("Wartość po rabacie")]
        public decimal ValueAfterDiscount { get; set; }
        [System.ComponentModel.DisplayName("Opis produktu")]
        public string ProductDescription { get; set; }
        [System.ComponentModel.DisplayName("Nazwa produktu")]
        public string ProductName { get; set; }
        [System.ComponentModel.DisplayName("Kod produktu")]
        public string ProductCode { get; set; }
        [System.ComponentModel.DisplayName("Kod CN")]
        public string PCN { get; set; }
        /// <summary>
        /// Per their labels, PCN holds the CN code and JPK_V7 the GTU code.
        /// </summary>
        [System.ComponentModel.DisplayName("Kod GTU")]
        public string JPK_V7 { get; set; }
        [System.ComponentModel.DisplayName("Jednostka miary")]
        public string UnitOfMeasurement { get; set; }
        [System.ComponentModel.DisplayName("Ilość")]
        public decimal Quantity { get; set; }
        [System.ComponentModel.DisplayName("Cena")]
        public decimal Price { get; set; }
        [System.ComponentModel.DisplayName("Wartość brutto")]
        public decimal ValueGross { get; set; }
        [System.ComponentModel.DisplayName("Wartość netto")]
        public decimal ValueNet { get; set; }
        [System.ComponentModel.DisplayName("Wartość VAT")]
        public decimal ValueVat { get; set; }
        [System.ComponentModel.DisplayName("Stawka VAT")]
        public string VatRateName { get; set; }
        /// <summary>
        /// VatRateValue is the numeric form of the rate named in VatRateName. It is a nullable
        /// double and stays null when no numeric rate is set.
        /// </summary>
        [System.ComponentModel.DisplayName("Wartość stawki VAT")]
        public Nullable<double> VatRateValue { get; set; }
        [System.ComponentModel.DisplayName("Cennik")]
        public decimal PriceListPrice { get; set; }
        [System.ComponentModel.DisplayName("Rabat")]
        public decimal DiscountAmount { get; set; }

    }
}
