/*
 * Prints a set of offers with a chosen template. The caller passes the offer ids through
 * SetOfferByIds and assigns CloseWindow, then either the selected template or a .repx file picked
 * on disk is loaded into a report. The offers with those ids are read from the repository inside a
 * working context and localized one by one into a list of the runtime print type. That list
 * becomes the report's data source before the print dialog opens.
 */
using Contacts.ApplicationLayer.ApplicationServices;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Repositories;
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
    public class PrintOfferViewModel : ViewModelBase
    {
        private readonly IReportTemplateService templateService;
        private readonly IOfferApplicationService offerApplicationService;
        private readonly OfferPrintObjectsGenerator printObjectGenerator;
        private readonly IOfferRepository offerRepository;
        /// <summary>
        /// Invoked unconditionally at the start of ShowPrintWindow, so it must be assigned before
        /// either command runs.
        /// </summary>
        public Action CloseWindow;
        public PrintOfferViewModel(IReportTemplateService templateService,
            IOfferApplicationService offerApplicationService,
            OfferPrintObjectsGenerator printObjectGenerator,
            IOfferRepository offerRepository)
        {
            this.templateService = templateService;
            this.offerApplicationService = offerApplicationService;
            this.printObjectGenerator = printObjectGenerator;
            this.offerRepository = offerRepository;

            ReportTemplates = new ObservableCollection<ReportTemplate>(this.templateService.GetReportTemplates());
            // Defaults to the first template, or null when there are none, in which case Accept
            // does nothing.
            this.SelectedTemplate = ReportTemplates.FirstOrDefault();
            _printCommand = new DelegateCommand(Accept);
            _loadFileCommand = new DelegateCommand(LoadFile);
        }
        private void LoadFile()
        {
            var ofd = new OpenFileDialog
            {
                Multiselect = false,
                Filter = "txt files (*.repx)|*.repx"
            };

            var result = ofd.ShowDialog();

            if (result == true)
            {
                // The comparison is ordinal, so only a lower-case ".repx" extension passes.
                if (Path.GetExtension(ofd.FileName) != ".repx")
                {
                    return;
                }
                string fullPath = ofd.FileName;
                ShowPrintWindow(fullPath);
            }
        }
        private void ShowPrintWindow(string templatePath)
        {
            // The hosting window is closed first, before the layout is loaded and the report
            // printed.
            CloseWindow();
            XtraReport report = new XtraReport();
            report.LoadLayout(templatePath);

            var genericType = typeof(List<>).MakeGenericType(printObjectGenerator.GetOfferExtendedType());
            MethodInfo add = genericType.GetMethod("Add");
            var items = System.Activator.CreateInstance(genericType);
            // Enumeration happens inside the using block because the query is built on this
            // working context, which is disposed at the block's end.
            using (WorkingContext wc = new WorkingContext())
            {
                // Only offers whose Id appears in the ids set via SetOfferByIds are kept, so
                // SetOfferByIds must be called first.
                var queryableOffers = offerRepository.GetAllOffersIQueryable(wc).Where(x => offersIds.Contains(x.Id));
                foreach (var item in queryableOffers)
                {
                    add.Invoke(items, new object[] { offerApplicationService.MakeLocalizedOffer(item) });
                }
            }
            report.DataSource = items;
            // Opens the print dialog for the whole list, one data row per matched offer.
            report.PrintDialog();
        }
        private void Accept()
        {
            if (SelectedTemplate != null)
            {
                ShowPrintWindow(SelectedTemplate.FilePath);
            }
        }

        public ObservableCollection<ReportTemplate> ReportTemplates { get; set; }
        public ReportTemplate SelectedTemplate { get; set; }
        public List<Offer> Offers { get; set; }

        private readonly ICommand _loadFileCommand;
        private readonly ICommand _printCommand;
        private IEnumerable<int> offersIds;

        public ICommand LoadFileCommand
        {
            get
            {
                return _loadFileCommand;
            }
        }

        public ICommand PrintCommand
        {
            get
            {
                return _printCommand;
            }
        }

        /// <summary>
        /// Stores the sequence as given; it is read only when the query in ShowPrintWindow is
        /// enumerated.
        /// </summary>
        public void SetOfferByIds(IEnumerable<int> offersIds) {
            this.offersIds = offersIds;
        }
        public IEnumerable<int> OfferIds { get { return offersIds; } } 
    }
}
