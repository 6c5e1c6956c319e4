/*
 * Holds one flat row for a list of foreign order positions. It combines the position's own data
 * (id, product code and name, quantity, unit, VAT label and net, VAT and gross amounts) with its
 * document's number, type, kind, settlement state, issue and sell dates, KhCode and NIP.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
    public class ForeignOrderPositionsDocumentListDTO
    {
        public Int32 Id { get; set; }

        public Int32 Super { get; set; }

        public String ProductCode { get; set; }

        public String ProductName { get; set; }

        public String DocNumber { get; set; }

        public String Vat { get; set; }

        public Double Quantity { get; set; }

        public String Unit { get; set; }

        public Double NetValue { get; set; }

        public Double VatValue { get; set; }

        public Double GrossValue { get; set; }

        public String SettlementState { get; set; }

        public String DocType { get; set; }

        public String DocKind { get; set; }

        public DateTime IssueDate { get; set; }

        public DateTime SellDate { get; set; }

        public String KhCode { get; set; }

        public String NIP { get; set; }
    }
}
