/*
 * Previews a single offer with a chosen template. SetOfferById loads the offer through the
 * application service, and CloseWindow must be assigned. The selected template or a .repx file
 * picked on disk is then loaded. The offer is read again from the repository by its id, localized
 * into a one-item list of the runtime print type and shown in a modal preview.
 */
using Contacts.ApplicationLayer.ApplicationServices;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Repositories;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using PrilaDex.Common.Application;
using PrilaDex.Common.Wpf.ViewModel;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;

namespace Contacts.ApplicationLayer.ViewModels.Offers.Reports
{
    public class PrintPreviewViewModel : ViewModelBase
    {
        private readonly IOfferApplicationService offerApplicationService;
        private readonly OfferPrintObjectsGenerator printObjectGenerator;
        private readonly IOfferRepository offerRepository;
        public Action CloseWindow;
        /// <summary>
        /// The template service is used only here to fill ReportTemplates and is not kept.
        /// </summary>
        public PrintPreviewViewModel(IReportTemplateService templateService,
            IOfferApplicationService offerApplicationService,
            OfferPrintObjectsGenerator printObjectGenerator,
            IOfferRepository offerRepository)
        {
            this.offerApplicationService = offerApplicationService;
            this.printObjectGenerator = printObjectGenerator;
            this.offerRepository = offerRepository;
            ReportTemplates = new ObservableCollection<ReportTemplate>(templateService.GetReportTemplates());

            this.SelectedTemplate = ReportTemplates.FirstOrDefault();
            acceptCommand = new DelegateCommand(Accept);
            loadFileCommand = new DelegateCommand(LoadFile);
        }
        private void LoadFile() {
            var ofd = new OpenFileDialog
            {
                Multiselect = false,
                Filter = "txt files (*.repx)|*.repx"
            };

            var result = ofd.ShowDialog();

            if (result == true)
            {
                if (Path.GetExtension(ofd.FileName) != ".repx")
                {
                    return;
                }
                string fullPath = ofd.FileName;
                ShowReportPreview(fullPath);
            }
        }
        private void ShowReportPreview(string templatePath) {
            // Closes the hosting window before the preview opens; CloseWindow must be assigned
            // beforehand.
            CloseWindow();
            XtraReport report = new XtraReport();
            report.LoadLayout(templatePath);


            using (WorkingContext wc = new WorkingContext())
            {
                // Filters on the id of the Offer set by SetOfferById, so that call must come
                // first; the repository copy is what gets printed, not the stored Offer itself.
                var queryableOffers = offerRepository.GetAllOffersIQueryable(wc).Where(x=>x.Id==Offer.Id);
                // Each matching row gets a fresh one-item list that replaces the previous data
                // source, so only the last match stays bound; with no match the report has no data
                // source.
                foreach (var item in queryableOffers)
                {
                    var genericType = typeof(List<>).MakeGenericType(printObjectGenerator.GetOfferExtendedType());
                    MethodInfo add = genericType.GetMethod("Add");
                    var items = System.Activator.CreateInstance(genericType);
                    add.Invoke(items, new object[] { offerApplicationService.MakeLocalizedOffer(item) });

                    report.DataSource = items;
                }
            }

            // Prevents the report from asking for parameter values before the preview is built.
            report.RequestParameters = false;
            using (ReportPrintTool printTool = new ReportPrintTool(report,false))
            {
                printTool.ShowPreviewDialog();
            }
        }
        private void Accept()
        {
            if (SelectedTemplate != null)
            {
                ShowReportPreview(SelectedTemplate.FilePath);
            }
        }

        public ObservableCollection<ReportTemplate> ReportTemplates { get; set; }
        public ReportTemplate SelectedTemplate { get; set; }
        public Offer Offer { get; set; }

        private readonly ICommand loadFileCommand;
        private readonly ICommand acceptCommand;

        public ICommand LoadFileCommand
        {
            get
            {
                return loadFileCommand;
            }
        }
        public ICommand AcceptCommand
        {
            get
            {
                return acceptCommand;
            }
        }
        /// <summary>
        /// Replaces Offer with the result of GetOfferById for the given id.
        /// </summary>
        public void SetOfferById(int offerId) {
            Offer = offerApplicationService.GetOfferById(offerId);
        }
    }
}
