/*
 * Describes one line of an accounting document: the owning document, product, quantities, prices
 * in base and foreign currency, net, VAT and gross values, VAT registers and cost figures. Every
 * member is a public auto-property, so nothing here computes or checks these values, and a caller
 * must keep them consistent with each other.
 */
using System;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class AccountingPosition
    {
        public int Id { get; set; }

        public short Flag { get; set; }

        public short Subtype { get; set; }

        public short Type { get; set; }

        /// <summary>
        /// Links the line to its AccountingDocument; virtual, like Product, so a derived type may
        /// override the navigation.
        /// </summary>
        public virtual AccountingDocument Document { get; set; }

        public short NumberInDocument { get; set; }

        public int? ContractorId { get; set; }

        public virtual Product Product { get; set; }

        public string Shortcut { get; set; }

        public DateTime? IssueDate { get; set; }

        public string Description { get; set; }

        public double Quantity { get; set; }

        public string UnitOfMeasure { get; set; }

        public int? VatRate { get; set; }

        public short PricesGroup { get; set; }

        public double BasePrice { get; set; }

        public string Currency { get; set; }

        public double BasePricePln { get; set; }

        public double Price { get; set; }

        public double NetValue { get; set; }

        public double VatValue { get; set; }

        public double ProductValue { get; set; }

        /// <summary>
        /// Refers to the corrected line by id only, with no navigation property to it.
        /// </summary>
        public int? CorrectedPositionId { get; set; }

        public double ProductBasePrice { get; set; }

        public string BasePriceCurrency { get; set; }

        public int? VatRegister { get; set; }

        public int? VatRegister2 { get; set; }

        public short VatRateValue { get; set; }

        public double Income { get; set; }

        public double CountInPackage { get; set; }

        /// <summary>
        /// Quantity and UserProductQuantity are separate stored values, with UserUnitOfMessure
        /// beside UnitOfMeasure; this class does no conversion between them.
        /// </summary>
        public double UserProductQuantity { get; set; }

        public int? DepartmentId { get; set; }

        public double PriceInCurrency { get; set; }

        public string AccountingPattern { get; set; }

        public string UserUnitOfMessure { get; set; }

        public short IsNotIssued { get; set; }

        public short Adjustment { get; set; }

        public int? OriginalDocumentId { get; set; }

        public double NetValueInCurrency { get; set; }

        public double GrossValueInCurrency { get; set; }

        public double IncomeValue { get; set; }

        public double RlksQuantity { get; set; }

        public double Expense { get; set; }

        public double ApproximatedExpense { get; set; }
    }
}
