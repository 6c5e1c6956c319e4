using System;
using Contacts.BusinessLayer.Model;

namespace Contacts.Interfaces.Print
{
    /// <summary>
    /// Dodatkowe pole obiektu wydruku (nazwa właściwości, nazwa wyświetlana w projektancie, typ).
    /// </summary>
    public partial class ReportField
    {
        public string FieldName { get; set; }
        public string DisplayName { get; set; }
        public Type FieldType { get; set; }
    }
}

namespace Contacts.Interfaces.Print.Offers
{
    using Contacts.Interfaces.Print;

    /// <summary>
    /// Rozszerzenie wydruku oferty: dodatkowe pola oferty i pozycji oraz ich wypełnienie.
    /// </summary>
    public partial interface IOfferPrintExtension
    {
        ReportField[] OfferExtraFields { get; }
        ReportField[] OfferArticleExtraFields { get; }
        void FillOfferPrintObject(dynamic offerPrintObject, Offer offer);
        void FillOfferArticlePrintObject(dynamic articlePrintObject, OfferArticle offerArticle);
    }
}
