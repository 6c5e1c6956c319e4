namespace PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates
{
    /// <summary>
    /// Szablon wydruku (plik RepX) dla typu dokumentu.
    /// </summary>
    public class ReportTemplate
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public ReportTemplateDocumentType ReportTemplateDocumentType { get; set; }

        public byte[] ReportTemplateFile { get; set; }
    }
}
