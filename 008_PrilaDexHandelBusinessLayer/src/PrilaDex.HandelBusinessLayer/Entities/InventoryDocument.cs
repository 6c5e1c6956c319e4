/*
 * Holds the header of an inventory document: numbering, dates, contractor references, settlement,
 * store and value figures, state flags, audit fields and a Guid. It carries data only. Apart from
 * Id every member can be set freely, and nothing here checks the values against each other.
 */
using System;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class InventoryDocument
    {
        /// <summary>
        /// Privately set, so callers can read Id but not assign it.
        /// </summary>
        public int Id { get; private set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }

        public short Flag { get; set; }

        public short SubType { get; set; }

        public short Type { get; set; }

        public short Tag { get; set; }

        public int? Kind { get; set; }

        public int? Catalog { get; set; }

        public short Info { get; set; }

        public string DocumentNumber { get; set; }

        public string NumerationShortcut { get; set; }

        public int NumberInNumeration { get; set; }

        public short Period { get; set; }

        public int NumerationDepartmentId { get; set; }

        /// <summary>
        /// Unlike AccountingDocument, IssueDate here is nullable and freely settable.
        /// </summary>
        public DateTime? IssueDate { get; set; }

        public DateTime? OperationDate { get; set; }

        public int? ContractorId { get; set; }

        /// <summary>
        /// The contractor address is kept as an int? id here, not as an Address object as in
        /// AccountingDocument.
        /// </summary>
        public int? ContractorAddress { get; set; }

        public int? ContractorDepartment { get; set; }

        public short IsSettled { get; set; }

        public short SettlementKind { get; set; }

        public DateTime? Term { get; set; }

        public double Net { get; set; }

        public string RecipientName { get; set; }

        public string DocumentSubtypeShortcut { get; set; }

        public short PricesGroup { get; set; }

        public int? VatRegister { get; set; }

        public int? CorrectedDocumentId { get; set; }

        public short FkFlag { get; set; }

        public double ValueWZ { get; set; }

        public int? StoreId { get; set; }

        public double Income { get; set; }

        public double Expenditure { get; set; }

        public double ValueCorrection { get; set; }

        public string AccountingPattern { get; set; }

        public short IsNotIssued { get; set; }

        public short StoreReckoningFlag { get; set; }

        public int? Super { get; set; }

        public short Canceled { get; set; }

        public int? IssuerId { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedDate { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        public short RdfState { get; set; }

        /// <summary>
        /// A Guid kept alongside the int Id; it stays Guid.Empty until something assigns it.
        /// </summary>
        public Guid Guid { get; set; }
    }
}
