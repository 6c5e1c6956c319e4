namespace PrilaDex.Handel.BusinessLayer.Enums
{
    /// <summary>
    /// Backed by short, so every value must fit in 16 bits. ProductCatalog (2200) equals the
    /// catalog id that ProductFabric assigns to new products.
    /// </summary>
    public enum CatalogEnum : short
    {
        /// <summary>
        /// Kartoteka towarów
        /// </summary>
        ProductCatalog = 2200,
        /// <summary>
        /// Dokument na sprzedaż
        /// </summary>
        SaleDocumentCatalog = 2300,
        /// <summary>
        /// Dokumenty na magazyn
        /// </summary>
        InventoryDocumentCatalog = 2500,
        /// <summary>
        /// Dokumenty na zakup
        /// </summary>
        PurchaseDocumentCatalog = 2600,
        /// <summary>
        /// Dzienniki zamówień zewnętrznych
        /// </summary>
        ForeignOrderDocumentCatalog = 2700,
        /// <summary>
        /// Dzienniki zamówień wewnętrznych
        /// </summary>
        OwnOrderDocumentCatalog = 2800
    }
}
