namespace Contacts.ApplicationLayer.Managers.Interfaces
{
    /// <summary>
    /// Źródło danych wydruku oferty (nowej): puste do projektowania szablonu albo wypełnione danymi dokumentu.
    /// </summary>
    public partial interface IOfferDataSourceService
    {
        object GetOfferDocumentReportDataSource();

        object GetOfferDocumentReportDataSource(int docId, dynamic addReportData);
    }
}
