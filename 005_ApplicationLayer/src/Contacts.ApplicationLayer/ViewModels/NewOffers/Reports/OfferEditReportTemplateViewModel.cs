/*
 * Specializes the shared report template editor for commercial offers. The base class receives the
 * template service, toolbar commands, message service and feature switch. This class only supplies
 * the offer data source and the CommercialOffer document type that the base uses.
 */
namespace Contacts.ApplicationLayer.ViewModels.NewOffers.Reports
{
    using System.Collections.Generic;
    using global::Contacts.ApplicationLayer.Managers.Interfaces;
    using PrilaDex.App.Interfaces.Commands;
    using PrilaDex.Common.Interfaces;
    using PrilaDex.Handel.ApplicationLayer.ViewModels;
    using PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates;
    using PrilaDex.Handel.Interfaces.Providers;
    using PrilaDex.Handel.Interfaces.Services.Reports;

    /*
     * ViewModel that handles DevExpress ReportDesigner for offer.
     */
    public class OfferEditReportTemplateViewModel : EditReportTemplateViewModel
    {
        private readonly IReportTemplateService reportTemplateService;
        private readonly IShowMessage showMessageService;
        private readonly IOfferDataSourceService offerDataSourceService;
        private IHMFCardIndexFeaturesSwitch iTALSAZOCardIndexFeaturesSwitch;

        public OfferEditReportTemplateViewModel(IReportTemplateService reportTemplateService, IEnumerable<ICommandPlugin<DocumentReportTemplate>> toolbarCommands, IShowMessage showMessageService, IOfferDataSourceService offerDataSourceService, IHMFCardIndexFeaturesSwitch iTALSAZOCardIndexFeaturesSwitch) : base(
            reportTemplateService, 
            toolbarCommands, 
            showMessageService,
            iTALSAZOCardIndexFeaturesSwitch)
        {
            // Stored for GetReportDataSource; the other dependencies go to the base constructor.
            this.offerDataSourceService = offerDataSourceService;
        }

        /// <summary>
        /// Delegates each call to the offer data source service.
        /// </summary>
        public override object GetReportDataSource() => this.offerDataSourceService.GetOfferDocumentReportDataSource();

        /// <summary>
        /// Fixed to CommercialOffer for every instance.
        /// </summary>
        protected override ReportTemplateDocumentType ReportTemplateDocumentType => ReportTemplateDocumentType.CommercialOffer;
    }
}
