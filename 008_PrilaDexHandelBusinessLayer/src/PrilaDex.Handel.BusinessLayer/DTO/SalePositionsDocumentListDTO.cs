/*
 * Holds one position row for a sale document list: ids, code, optional sell date, ordinal,
 * quantities, unit, product code and description, net and gross values, VAT rate text, buffer, a
 * cash-settled flag and warehouse settlement text.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
    public class SalePositionsDocumentListDTO
    {
        /// <summary>
        /// Identyfikator pozycji dokumentu
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// Identyfikator typu pozycji dokumentu
        /// </summary>
        public Int32 Super { get; set; }  
        /// <summary>
        /// Symbol towaru/usługi
        /// </summary>
        public String Code { get; set; }        
        public DateTime? SellDate { get; set; }
        public Int16 lp { get; set; }
        /// <summary>
        /// Quantity, InputQuantity and QuantitySettledInWarehouse are three independent Double
        /// values. Nothing here derives one from another, so comparisons between them must allow
        /// for floating-point rounding.
        /// </summary>
        public Double Quantity { get; set; }
        public Double InputQuantity { get; set; }
        public Double QuantitySettledInWarehouse { get; set; }

        public String jm { get; set; }
        public String ProductCode { get; set; }

        public String ProductDescription { get; set; }
        public Double NetValue { get; set; }
        public Double GrossValue { get; set; }
        public String RateVat { get; set; }
        public String Buffer { get; set; }

        /// <summary>
        ///  Określa czy pozycja została rozliczona gotówką
        /// </summary>
        public Boolean SettledInCash { get; set; }

        public String SettledInWarehouse { get; set; }
    }
}
