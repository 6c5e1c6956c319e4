/*
 * Top-level report object for an order. It holds the order header, company data, a
 * ContractorDtoForReport buyer, a ContractorRecipientDtoForReport recipient with its delivery
 * address, and the product line. Each member starts null until set.
 */
namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
    public class OrderDocumentRootDtoForReport
    {
        [System.ComponentModel.DisplayName("Zamówienie")]
        public OrderDocumentDtoForReport OrderDocumentDtoForReport { get; set; }
        [System.ComponentModel.DisplayName("Dane firmy")]
        public CompanyDtoForReport CompanyDtoForReport { get; set; }
        [System.ComponentModel.DisplayName("Nabywca")]
        public ContractorDtoForReport Buyer { get; set; }
        [System.ComponentModel.DisplayName("Odbiorca")]
        public ContractorRecipientDtoForReport Recipient { get; set; }
        [System.ComponentModel.DisplayName("Linia Produktu")]
        public string ProductLine { get; set; }
    }
}
