/*
 * Supplies commercial-offer data to the shared print-report flow, where the base view model
 * handles templates. This subclass fetches report data for DocumentId and AdditionalData from the
 * offer data source service.
 */
using Contacts.ApplicationLayer.Managers.Interfaces;
using PrilaDex.Handel.ApplicationLayer.ViewModels.Reports;
using PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates;

namespace Contacts.ApplicationLayer.ViewModels.NewOffers.Reports
{
    public class OfferPrintReportInstanceViewModel : PrintReportInstanceViewModel
    {
        private readonly IOfferDataSourceService offerDocumentDataSourceService;

        public OfferPrintReportInstanceViewModel(PrilaDex.Handel.Interfaces.Services.Reports.IReportTemplateService reportTemplateService, IOfferDataSourceService offerDocumentDataSourceService) : base(reportTemplateService)
        {
            this.offerDocumentDataSourceService = offerDocumentDataSourceService;
        }

        public override object GetReportDataSourceWithData()
        {
            return offerDocumentDataSourceService.GetOfferDocumentReportDataSource(DocumentId, AdditionalData);
        }

        /// <summary>
        /// Restricts the templates offered by the base class to the commercial-offer document type.
        /// </summary>
        protected override ReportTemplateDocumentType ReportTemplateDocumentType => ReportTemplateDocumentType.CommercialOffer;

        /// <summary>
        /// Accepts every template and data source, so no choice is rejected at this level.
        /// </summary>
        public override bool IsValidTemplateChosen(object dataSource, string templateName)
        {
            return true;
        }
    }
}
