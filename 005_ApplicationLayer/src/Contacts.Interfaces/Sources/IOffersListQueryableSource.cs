namespace Contacts.Interfaces.Sources
{
    /// <summary>
    /// Źródło listy ofert (kartoteka klasyczna) z filtrem po artykule.
    /// </summary>
    public partial interface IOffersListQueryableSource
    {
        int? ArticleId { get; set; }
        string ArticleCode { get; set; }
    }
}
