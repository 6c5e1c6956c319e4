/*
 * Holds one row of the main article category card index. It has an id marked for card-index use, a
 * shortcut that also serves as CardName, a default unit and VAT rate, and document type, series
 * and base type settings. It is plain data with no logic.
 */
using PrilaDex.Common.Interfaces;
using PrilaDex.Handel.BusinessLayer;
using PrilaDex.Common.Interfaces.Attributes;

namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    /// <summary>
    /// Klasa reprezentuje wiersz kartoteki: Artykuly Kategoria główna
    /// </summary>
    public class ProductKind : ICartIndexKind
    {
        [CardIndexKindProperty]
        public int Id { get; set; }
        public string CardName { get { return Shortcut; } }
        public short Flag { get; set; }
        public bool IsActive { get; set; }
        public string Shortcut { get; set; }
        public string Name { get; set; }
        public int? FullNameId { get; set; }
        public short Tag { get; set; }
        public string UnitOfMeassure { get; set; }

        public int? VatRateId { get; set; }
        public VatRate VatRate { get; set; }

        public string DocumentType { get; set; }
        public string DocumentSeries { get; set; }
        public short DocumentBaseType { get; set; }
    }
}
