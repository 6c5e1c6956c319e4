/*
 * Top-level report object for a warehouse document. It holds the document header, company data,
 * one contractor labelled as contractor and a product line string, and has no recipient section.
 */
namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
    public class InventoryDocumentRootDtoForReport
    {
        [System.ComponentModel.DisplayName("Dokument magazynowy")]
        public InventoryDocumentDtoForReport InventoryDocumentDtoForReport { get; set; }
        [System.ComponentModel.DisplayName("Dane firmy")]
        public CompanyDtoForReport CompanyDtoForReport { get; set; }
        [System.ComponentModel.DisplayName("Kontrahent")]
        public ContractorDtoForReport Buyer { get; set; }
        [System.ComponentModel.DisplayName("Linia Produktu")]
        public string ProductLine { get; set; }
    }
}
