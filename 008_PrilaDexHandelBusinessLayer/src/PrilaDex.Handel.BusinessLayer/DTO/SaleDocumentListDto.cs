/*
 * Represents one row of a sale document list: document identity and naming, dates, amounts,
 * contractor, payment and delivery-address details, and several states. Several states that
 * SaleDocumentDTO keeps as numbers or Booleans arrive here as ready-made text (Tag, Export,
 * Fiscalization, Correction, SettledInWarehouse). Read them as display text, not as codes to
 * compare. CatalogPath and KindName carry attributes from the common interfaces library, which
 * mark them as the catalog name and kind name for code that looks for those attributes.
 */
using PrilaDex.Common.Interfaces.Attributes;
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
    public class SaleDocumentListDto
    {
        public Int32 Id { get; set; }

        public String Tag { get; set; }

        public String InvoiceKind { get; set; }

        public String Code { get; set; }

        public Int16 Type { get; set; }

        public String NameDoc { get; set; }

        public String SeriesDoc { get; set; }

        public DateTime? DateDoc { get; set; }

        /// <summary>
        /// Value is a separate amount next to ValueGross, ValueNetto and ValueVat; nothing in this
        /// class derives any of them from the others.
        /// </summary>
        public decimal Value { get; set; }

        public decimal ValueGross { get; set; }

        public decimal ValueNetto { get; set; }

        public decimal ValueVat { get; set; }

        public String Currency { get; set; }
        
        /// <summary>
        /// Canceled is a Boolean here, whereas SaleDocumentDTO keeps it as an Int16 code, so a
        /// mapping between them has to decide which codes become true.
        /// </summary>
        public Boolean Canceled { get; set; }

        public Boolean IsActive { get; set; }

        public String Buffer { get; set; }

        public Boolean SettledInCash { get; set; }

        public Boolean splitPayment { get; set; }

        public String SettledInWarehouse { get; set; }

        public String khName { get; set; }

        public String PersonKod { get; set; }

        public String Description { get; set; }
        
        public String Export { get; set; }
        
        public String Fiscalization { get; set; }

        public String Correction { get; set; }


        public String TypeDoc { get; set; }

        public DateTime? DateSale { get; set; }

        public DateTime? DateIssue { get; set; }

        public String khKod { get; set; }

        public String khOd { get; set; }

        /// <summary>
        /// Kod oddziału
        /// </summary>
        public String DepartmentCode { get; set; }

        public DateTime? DatePayment { get; set; }

        /// <summary>
        /// Status płatności
        /// </summary>
        public String StatusPayoff { get; set; }

        public DateTime? InRegisterDate { get; set; }

        public String DocRepository { get; set; }

        /// <summary>
        /// kontrahent NIP
        /// </summary>
        public String KHNip { get; set; }

        /// <summary>
        /// Adres dostawy. skrót
        /// </summary>
        public String ShortcutAddressOfDelivery { get; set; }

        /// <summary>
        /// Adres dostawy miasto
        /// </summary>
        public String PlaceOfDelivery { get; set; }

        /// <summary>
        /// Adres dostawy. Kod Pocztowy
        /// </summary>
        public String PostCodeDelivery { get; set; }

        /// <summary>
        /// Adres dostawy. Adres
        /// </summary>
        public String AddressOfDelivery { get; set; }

        /// <summary>
        /// Adres dostawy. Kraj
        /// </summary>
        public String CountryDelivery { get; set; } 

        public String StatusKsef { get; set; }

        public DateTime? DataWystawieniaKsef { get; set; }

        [CardIndexCatalogNameProperty]
        public String CatalogPath { get; set; }

        [CardIndexKindProperty]
        public String KindName { get; set; }

        public String StatusMig { get; set; }

    }
}
