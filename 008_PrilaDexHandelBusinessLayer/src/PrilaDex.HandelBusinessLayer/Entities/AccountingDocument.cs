/*
 * Declares the abstract base for accounting documents. On top of Document it carries numbering,
 * dates, contractor and delivery addresses, payment terms, currency and VAT-register data,
 * settlement and state flags, and audit fields. It holds data only and enforces no rules. Values
 * such as Net, Vat, DocumentValue, CurrencyRate and Income have private setters, so no code
 * outside this class can assign them, derived classes included.
 */
using System;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    /// <summary>
    /// Abstract, so only a derived document type can be instantiated.
    /// </summary>
    public abstract class AccountingDocument : Document
    {
        /// <summary>
        /// No code in this class assigns Id, and with a private setter it cannot be set from
        /// outside this class.
        /// </summary>
        public int Id { get; private set; }

        public bool IsActive { get; set; }

        public short Flag { get; set; }

        public short SubType { get; set; }

        public short Tag { get; set; }

        public int? Kind { get; set; }

        public int? Catalog { get; set; }

        public short Info { get; set; }

        public string DocumentNumber { get; set; }

        public string NumerationShortcut { get; set; }

        public int NumberInNumeration { get; set; }

        public short Period { get; set; }

        public double Expense { get; private set; }

        public double ApproxmiatedExpense { get; private set; }

        public int NumerationDepartmentId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// IssueDate is non-nullable and privately set, unlike the nullable, freely settable
        /// OperationDate and ForeignDate.
        /// </summary>
        public DateTime IssueDate { get; private set; }

        public DateTime? OperationDate { get; set; }

        public string Description { get; set; }

        public int? ContractorId { get; set; }

        /// <summary>
        /// Virtual, so a derived type may override the address navigation; the contractor and
        /// recipient themselves are held only by their nullable ids.
        /// </summary>
        public virtual Address ContractorAddress { get; set; }

        public int? RecipientId { get; set; }

        public virtual Address DeliveryAddress { get; set; }

        /// <summary>
        /// IsSettled, Canceled, IsNotIssued and similar markers are shorts rather than bools, so
        /// values other than 0 and 1 can be stored.
        /// </summary>
        public short IsSettled { get; set; }

        public double PaidUpAmount { get; private set; }

        public double Discount { get; private set; }

        public int? PaymentType { get; set; }

        public DateTime Maturity { get; set; }

        public double Net { get; private set; }

        public double Vat { get; private set; }

        public string RecipientName { get; set; }

        public short PricesGroup { get; set; }

        public int? VatRegister { get; set; }

        public int? VatRegister2 { get; set; }

        public int? CorrectedDocumentId { get; set; }

        public double DocumentValue { get; private set; }

        public DateTime? ForeignDate { get; set; }

        public short FkFlag { get; set; }

        public string Currency { get; set; }

        public double CurrencyRate { get; private set; }

        public double DocumentProfit { get; private set; }

        public int Receipt { get; set; }

        public string ForeignDocumentNumber { get; set; }

        public int? DepartmentId { get; set; }

        public short StoreFlag { get; set; }

        public int? PaymentMethod { get; set; }

        public string AccountingPattern { get; set; }

        public DateTime? InRegisterDate { get; set; }

        public DateTime? InRegisterDate2 { get; set; }

        public short IsNotIssued { get; set; }

        public int? Super { get; set; }

        public short Canceled { get; set; }

        public int? IssuerId { get; set; }

        public short SettlementKind { get; set; }

        public DateTime? ReceiveDate { get; set; }

        public double NetInCurrency { get; private set; }

        public double GrossInCurrency { get; private set; }

        public double Income { get; private set; }

        public double CurrencyRateIncome { get; private set; }

        public short EInvoice { get; set; }

        public short RdfState { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreationDate { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }
    }
}
