/*
 * Grouped VAT row for the sale report: a VAT rate name with its summed net, VAT and gross values
 * as decimal, held in SaleDocumentRootDtoForReport.VatValuesForSummary.
 */
namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
    public class VatValuesSummary
    {
        [System.ComponentModel.DisplayName("Nazwa stawki VAT")]
        public string VatRateName { get; set; }
        [System.ComponentModel.DisplayName("Zsumowana wartość netto")]
        public decimal SummedValueNet { get; set; }
        [System.ComponentModel.DisplayName("Zsumowana wartość vat")]
        public decimal SummedValueVat { get; set; }
        [System.ComponentModel.DisplayName("Zsumowana wartość brutto")]
        public decimal SummedValueGross { get; set; }
    }
}
