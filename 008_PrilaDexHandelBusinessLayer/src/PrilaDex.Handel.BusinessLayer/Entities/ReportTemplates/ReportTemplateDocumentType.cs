namespace PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates
{
    /// <summary>
    /// Typ dokumentu do jakiego wydrukowny zostanie szablon RepX.
    /// </summary>
    public enum ReportTemplateDocumentType
    {
        /// <summary>
        /// Dokument sprzedaży.
        /// </summary>
        Sale = 1,
        /// <summary>
        /// Zamówienie - zamówienie własne.
        /// </summary>
        Order = 2,
        /// <summary>
        /// Dokument magazynowy.
        /// </summary>
        Inventory = 3,
        /// <summary>
        /// Oferta.
        /// </summary>
        Offer = 4,
        /// <summary>
        /// Transakcja - faktura (dokument sprzedaży).
        /// </summary>
        InvoiceTransaction = Sale,
        /// <summary>
        /// Transakcja magazynowa (zamówienie).
        /// </summary>
        WarehouseTransaction = Order,
        /// <summary>
        /// Dokument magazynowy.
        /// </summary>
        WarehouseDocument = Inventory,
        /// <summary>
        /// Oferta (nowa oferta).
        /// </summary>
        NewOffer = Offer,
        /// <summary>
        /// Oferta handlowa.
        /// </summary>
        CommercialOffer = Offer
    }
}
