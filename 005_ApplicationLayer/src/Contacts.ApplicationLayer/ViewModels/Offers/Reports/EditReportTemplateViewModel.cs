/*
 * Lets the user open an offer print template in the report designer, either from the stored list,
 * from a .repx file chosen on disk, or as a new empty layout. The template list is read once in
 * the constructor. Each path ends in ShowReportDesigner, which loads or creates the layout and
 * binds it to a one-item list holding a sample offer, so the designer can show the fields
 * available to the layout. Toolbar command plugins are copied into an observable collection for
 * the view.
 */
using Contacts.ApplicationLayer.ApplicationServices;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using PrilaDex.App.Interfaces.Commands;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Wpf.ViewModel;
using PrilaDex.Users.Interfaces.Services;
using Prism.Commands;
using PrilaDex.Common.Application;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Windows.Input;

namespace Contacts.ApplicationLayer.ViewModels.Offers.Reports
{
    public class EditReportTemplateViewModel : ViewModelBase
    {
        #region Fields

        private readonly IReportTemplateService _reportTemplateService;
        private readonly IOfferApplicationService _offerApplicationService;
        private readonly IProvinceService _provinceService;
        private readonly IUsersService _usersService;
        private readonly IOfferArticleService _offerArticleService;
        private readonly IContractorService _contractorService;
        private readonly IDepartmentService _departmentService;

        private readonly ILoginService _loginService;
        private readonly IShowMessage _showMessage;
        /// <summary>
        /// Provides, through GetOfferExtendedType, the element type of the list used as the
        /// report's data source.
        /// </summary>
        private readonly OfferPrintObjectsGenerator printObjectGenerator;


        private ReportTemplate _selectedReportTemplate;

        private ICommand _openReportTemplateWithTemplateFileFromDiskCommand;
        private ICommand _openReportTemplateCommand;

        #endregion Fields

        #region Ctor

        public EditReportTemplateViewModel(IReportTemplateService reportTemplateService,
                                           IOfferApplicationService offerApplicationService,
                                           IProvinceService provinceService,
                                           IUsersService usersService,
                                           IOfferArticleService offerArticleService,
                                           IContractorService contractorService,
                                           IDepartmentService deparmentService,
                                           IEnumerable<ICommandPlugin<ReportTemplate>> toolbarCommands,
                                           ILoginService loginService,
                                           IShowMessage showMessage,
                                           OfferPrintObjectsGenerator printObjectGenerator)
        {
            _reportTemplateService = reportTemplateService;
            _offerApplicationService = offerApplicationService;
            _provinceService = provinceService;
            _usersService = usersService;
            _offerArticleService = offerArticleService;
            _contractorService = contractorService;
            _departmentService = deparmentService;
            _loginService = loginService;
            _showMessage = showMessage;
            this.printObjectGenerator = printObjectGenerator;

            // Copies the injected sequence once; plugins registered later are not picked up.
            ToolbarCommands = new ObservableCollection<ICommandPlugin<ReportTemplate>>(toolbarCommands);
            _openReportTemplateWithTemplateFileFromDiskCommand = new DelegateCommand(OpenReportTemplateWithTemplateFileFromDisk);
            _openReportTemplateCommand = new DelegateCommand(OpenReportTemplate);

            InitializeData();
        }

        #endregion Ctor

        #region Public Properties

        public ObservableCollection<ICommandPlugin<ReportTemplate>> ToolbarCommands { get; set; }

        private void InitializeData()
        {
            // The list is filled only here and is not refreshed after the designer closes.
            var templates = _reportTemplateService.GetReportTemplates();
            ReportTemplates = new ObservableCollection<ReportTemplate>(templates);
        }

        public string HeaderInfo
        {
            get { return "Szablon wydruku oferty"; }
        }

        public ObservableCollection<ReportTemplate> ReportTemplates { get; set; }

        public ReportTemplate SelectedReportTemplate
        {
            get
            {
                return _selectedReportTemplate;
            }
            set
            {
                _selectedReportTemplate = value;
                OnPropertyChanged("SelectedReportTemplate");
            }
        }

        /// <summary>
        /// Załadowanie szablonu z pliku na dysku.
        /// </summary>
        public ICommand OpenReportTemplateWithTemplateFileFromDiskCommand
        {
            get
            {
                return _openReportTemplateWithTemplateFileFromDiskCommand;
            }
        }

        public ICommand OpenReportTemplateCommand
        {
            get
            {
                return _openReportTemplateCommand;
            }
        }

        /// <summary>
        /// Shows a single-file dialog limited to .repx; a cancelled dialog returns without doing
        /// anything.
        /// </summary>
        public void OpenReportTemplateWithTemplateFileFromDisk()
        {
            var ofd = new OpenFileDialog
            {
                Multiselect = false,
                Filter = "repx files (*" + ".repx" + ")|*" + ".repx"
            };

            var result = ofd.ShowDialog();

            if (result == true)
            {
                // Path.GetExtension includes the dot and the comparison is ordinal, so a name
                // ending in ".REPX" is also turned away.
                if (Path.GetExtension(ofd.FileName) != ".repx")
                {
                    return;
                }
                string fullPath = ofd.FileName;
                ShowReportDesigner(fullPath);
            }
        }

        public void CloseReportTemplate()
        {
        }

        /// <summary>
        /// Does nothing when no template is selected.
        /// </summary>
        public void OpenReportTemplate()
        {
            if (SelectedReportTemplate != null)
            {
                ShowReportDesigner(SelectedReportTemplate.FilePath);
            }
        }

        public void OpenNewReportTemplate()
        {
            ShowReportDesigner();
        }

        /// <summary>
        /// With no path, a blank layout is first saved to the location returned by
        /// GetPathToNewReportTemplate, so the file exists on disk before the designer opens, even
        /// if the user then closes it without changes. With a path, FromFile loads the layout; any
        /// exception or a null result shows one error message and the designer is not opened.
        /// </summary>
        private void ShowReportDesigner(string pathToLayout = null)
        {            
            XtraReport report = new XtraReport();
            if (!string.IsNullOrEmpty(pathToLayout))
            {
                try
                {
                    report = XtraReport.FromFile(pathToLayout, true);
                }
                catch (System.Exception)
                {
                    _showMessage.ShowError("Nieprawidłowy plik z szablonem.", null);
                    return;
                }
                if (report == null) {
                    _showMessage.ShowError("Nieprawidłowy plik z szablonem.", null);
                    return;
                }
            }
            else {
                report = new XtraReport();
                var path = _reportTemplateService.GetPathToNewReportTemplate();
                report.SaveLayout(path);
            }
            

            // The element type is known only at run time, so a List of that type is built by
            // reflection and its Add method is invoked by name.
            var genericType = typeof(List<>).MakeGenericType(printObjectGenerator.GetOfferExtendedType());
            MethodInfo add = genericType.GetMethod("Add");
            var items = System.Activator.CreateInstance(genericType);
            // The sample offer has an empty delivery detail, status, contact with address and
            // connection list, and exactly one empty article, so the nested members the localized
            // offer is built from are instances rather than null.
            var offer = new Offer();
            offer.DeliveryDetails = new DeliveryDetails();
            offer.Articles = new List<OfferArticle>();
            offer.Articles.Add(new OfferArticle());
            offer.Contact = new Contact();
            offer.Contact.Address = new Address();
            offer.Contact.Connections = new List<Connection>();
            offer.OfferStatus = new OfferStatus();
            
            // The data source holds this single localized sample offer.
            add.Invoke(items, new object[] { _offerApplicationService.MakeLocalizedOffer(offer) });

            report.DataSource = items;
            // ShowDesignerDialog is modal; the design tool is disposed once the designer window
            // closes.
            using (ReportDesignTool designTool = new ReportDesignTool(report))
            { designTool.ShowDesignerDialog(); }
        }
        #endregion Public Properties
    }
}
