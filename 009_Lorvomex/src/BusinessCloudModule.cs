/*
 * Adds a card index of imported KSeF documents to the Prism shell and sets up its commands and
 * menus. RegisterTypes puts the repository, query source and UI services into the Unity container.
 * OnInitialized adds grid plugins, toolbar buttons, menu entries and routed command handlers.
 * PostInitialize then resolves the import service. Logon and logoff events cache the company's
 * ArchCompanyId, which decides whether the view may open and triggers a navigation refresh when it
 * changes. The import command reads the grid's selected rows, turns them into InvoiceToGet items
 * and passes them to the import service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Data.Async.Helpers;
using Prism.Ioc;
using Prism.Modularity;
using Lorvomex.Business.Cloud.Interfaces.DTO;
using Lorvomex.Business.Cloud.Interfaces.Repositories;
using Lorvomex.Business.Cloud.ViewLayer;
using Lorvomex.Business.Cloud.ViewLayer.Commands;
using Lorvomex.Business.Cloud.ViewLayer.Interfaces;
using Lorvomex.Business.Cloud.ViewLayer.Interfaces.Helpers;
using Lorvomex.Business.Cloud.ViewLayer.Interfaces.Services;
using Lorvomex.Business.Cloud.ViewLayer.ViewModels.Plugins;
using Lorvomex.Business.Cloud.ViewLayer.Views.KSeF;
using Lorvomex.PL.Common.eArchive.API.Interfaces;
using Lorvomex.PL.Common.eArchive.DTO;
using Unity;
using Lorvomex.Business.Cloud.DAL.Repositories.KSeF;
using Lorvomex.Business.Cloud.DAL.Sources.KSeF;
using Lorvomex.Business.Cloud.Module.Services;
using PrilaDex.App.Interfaces;
using PrilaDex.App.Interfaces.DTO;
using PrilaDex.App.Interfaces.Lists;
using PrilaDex.Common.Application;
using PrilaDex.Common.Controls.Helpers;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Interfaces.CardIndex;
using PrilaDex.Common.Interfaces.Events;
using PrilaDex.Common.Interfaces.UserSettings;
using PrilaDex.Common.Module.Helpers;
using PrilaDex.Navigation.Interfaces;
using PrilaDex.Users.Interfaces.Services;
using Lorvomex.Business.Cloud.Interfaces;
using Lorvomex.Business.Cloud.Interfaces.Helpers;
using Lorvomex.Business.Cloud.Interfaces.Models;
using Lorvomex.Business.Cloud.ViewLayer.Views.Lean;
using PrilaDex.Common.Interfaces.Repositories;
using PrilaDex.Company.Interfaces;
using PrilaDex.Company.Interfaces.Events;
using PrilaDex.Company.Interfaces.Repositories;
using PrilaDex.Company.Interfaces.Services;
using Unity.Lifetime;

namespace Lorvomex.Business.Cloud.Module
{
    /// <summary>
    /// With OnDemand set to false, Prism loads this module at application startup rather than
    /// waiting for an explicit load request.
    /// </summary>
    [Module(ModuleName = "BusinessCloudModule", OnDemand = false)]
    public class BusinessCloudModule : IModule, IPostInitializableModule
    {
        #region Konstruktor

        /// <summary>
        /// Stores the injected services, subscribes to logon and logoff so the cached company data
        /// follows the user session, and registers this instance with modulesContainer.
        /// </summary>
        public BusinessCloudModule(IUnityContainer container,
            IModulesContainer modulesContainer,
            IShellNavigator shellNavigator,
            IApplicationInfo applicationInfo,
            IAppNavigator appNavigator,
            ILoginService loginService,
            INavigationRegistry navigationRegistry,
            ICardIndexMenuOperationsRegister cardIndexMenuOperationsRegister,
            IShowMessage showMessage)
        {
            this.container = container;
            this.shellNavigator = shellNavigator;

            this.applicationInfo = applicationInfo;
            this.appNavigator = appNavigator;
            this.loginService = loginService;
            this.navigationRegistry = navigationRegistry;
            this.cardIndexMenuOperationsRegister = cardIndexMenuOperationsRegister;
            this.showMessage = showMessage;

            // These subscriptions are made in the constructor, before any user has logged on, so
            // the first logon is already observed.
            loginService.UserLoggedOn += LoginService_UserLoggedOn;
            loginService.UserLoggedOff += LoginService_UserLoggedOff;

            // Registration happens last, after every field is assigned and both login handlers are
            // attached.
            modulesContainer.Register(this);
        }

        #endregion

        #region Publiczne metody

        /// <summary>
        /// Registers through the injected IUnityContainer rather than the containerRegistry
        /// parameter. The repository uses ContainerControlledLifetimeManager, so each resolve from
        /// this container returns one shared instance. The two UI services are registered with no
        /// lifetime manager, so Unity builds a new instance on each resolve.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            container.RegisterTypeWithOurPolicy<IKSeFCardIndexRepository, KSeFCardIndexRepository>(new ContainerControlledLifetimeManager());
            container.RegisterTypeWithOurPolicy<ICardIndexQueryableSource<KSeFCardIndexDTO>, KSeFCardIndexQueryableSource<KSeFCardIndexDTO>>();

            container.RegisterType<IKSeFCardIndexViewUIService, KSeFCardIndexViewUIService>();
            container.RegisterType<ILorvomexCloudInvoicesDisplayUiService, LorvomexCloudInvoicesDisplayUiService>();
        }

        /// <summary>
        /// Runs the setup steps one after another. AddNavigationCommands has no body, so its call
        /// adds nothing, and RegisterMenuOperations only subscribes to an event whose entries are
        /// added later, when a card index asks for them.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
            AddNavigationCommands();
            RegisterCardIndexPlugins();
            RegisterMenuOperations();
            RegisterRoutedUICommands();
            RegisterRoutedUICommandsHandlers();
        }

        /// <summary>
        /// Resolves the import service here rather than in the constructor; that interface is not
        /// among the types this module registers. The field stays null until this runs, and
        /// ImportInvoicesExecuted depends on it.
        /// </summary>
        public void PostInitialize()
        {
            lorvomexCloudInvoicesImportService = container.Resolve<ILorvomexCloudInvoicesImportService>();
        }

        #endregion

        #region Metody prywatne

        //Metoda rozwiązuje problem rzutowania gdy w siatce ustawilem grupowanie danych (na wierszu z grupowaniem rozwiązanie z Resolver zwraca proxy klasy ReadonlyThreadSafeProxyForObjectFromAnotherThread)
        private T GetRowDTO<T>(object obj)
            where T : class
        {

            // Both branches cast with 'as', so an object of an unexpected type, or a proxy whose
            // OriginalRow is not a T, yields null instead of throwing.
            var rowAsDataProxy = obj as ReadonlyThreadSafeProxyForObjectFromAnotherThread;
            if (rowAsDataProxy != null)
                return rowAsDataProxy.OriginalRow as T;
            else
                return obj as T;
        }

        /// <summary>
        /// Used by the import, PDF, XML and Excel can-execute handlers. It returns false when the
        /// parameter is not a CardIndexCommandParam or exposes no ICardIndexGrid, and true only
        /// when at least one row is selected; for example, 0 selected rows disables the command and
        /// 3 enables it.
        /// </summary>
        private bool CheckSelectedRows(CanExecuteRoutedEventArgs e)
        {
            CardIndexCommandParam commandArgs = e.Parameter as CardIndexCommandParam;
            ICardIndexGrid cardIndexGridInterface = commandArgs?.GetInterface<ICardIndexGrid>();

            if (cardIndexGridInterface == null)
                return false;

            return cardIndexGridInterface.SelectedRowsCount > 0;
        }

        private void AddNavigationCommands()
        {
        }

        /// <summary>
        /// Opens the view only when the company has an ArchCompanyId. The view is passed as a
        /// factory lambda, so it is built from the container only when the navigator calls it. The
        /// title matches the card index name checked in the menu handler, and the user settings
        /// service decides whether the last frame position is reused.
        /// </summary>
        private void OpenKSeFCardIndexView()
        {
            if (IsCompanyKSeFConfigurationValid())
            {
                appNavigator.ShowViewAsync(() => { return CreateView<KSeFCardIndexView>(); },
                new OpenViewParams()
                {
                    ViewType = typeof(KSeFCardIndexView).ToString(),
                    OpenFullScreen = true,
                    Title = "Dokumenty importowane",
                    ShowProgressControl = true,
                    ProgressDelay = 0,
                    OpenUsingLastFrameParams = UserSettingsHelper.ShouldUseLastFrameParams(container.Resolve<IUserSettingsService>())
                });
            }
        }

        /// <summary>
        /// Gives the same ArchCompanyId check as a boolean result, without opening anything.
        /// </summary>
        private bool ShowKSeFCardIndexView()
        {
            return IsCompanyKSeFConfigurationValid();
        }

        /// <summary>
        /// Resolving the control from the container lets Unity inject the constructor dependencies
        /// of the view.
        /// </summary>
        private T CreateView<T>()
            where T : Control
        {
            return container.Resolve<T>();
        }

        /// <summary>
        /// The two plugins share the interface ICardIndexPlugin&lt;KSeFCardIndexDTO&gt;, so each
        /// gets its own registration name. Unity keeps only one unnamed mapping per interface, so
        /// without names the second registration would replace the first.
        /// </summary>
        private void RegisterCardIndexPlugins()
        {
            container.RegisterFiltersSideBar<KSeFCardIndexDTO>();
            container.RegisterType<ICardIndexPlugin<KSeFCardIndexDTO>, KSeFCardIndexTopPanelViewModel>("KSeFCardIndexTopPanelViewModel");
            container.RegisterType<ICardIndexPlugin<KSeFCardIndexDTO>, KSeFCardIndexBottomPanelViewModel>("KSeFCardIndexBottomPanelViewModel");
        }

        private void RegisterMenuOperations()
        {
            // The handler runs each time any card index raises MenuOperationsNeeded, and it
            // filters by name itself.
            cardIndexMenuOperationsRegister.MenuOperationsNeeded += CardIndexMenuOperationsRegister_MenuOperationsNeeded;
        }

        /// <summary>
        /// Adds entries only for the card index named "Dokumenty importowane". The counter numbers
        /// the Eksport entries in order: PDF 1, XML 2, the "-" entry (which has no command) 3,
        /// Excel 4. Each entry's path matches the Eksport menu button registered in
        /// RegisterRoutedUICommands.
        /// </summary>
        private void CardIndexMenuOperationsRegister_MenuOperationsNeeded(object sender, MenuOperationsNeededEventArgs e)
        {
            if (e.CardIndexName == "Dokumenty importowane")
            {
                int menu1PriorityCounter = 1;
                int iconNumber = 1;
                e.MenuOperations.Add(new CardIndexMenuOperation("Eksport~/!Zapisz jako plik PDF", null, KSeFCardIndexUICommands.SaveAsPDF, iconNumber, "Eksport~/!Zapisz jako plik PDF", menu1PriorityCounter++));
                e.MenuOperations.Add(new CardIndexMenuOperation("Eksport~/!Zapisz jako plik XML", null, KSeFCardIndexUICommands.SaveAsXML, iconNumber, "Eksport~/!Zapisz jako plik XML", menu1PriorityCounter++));
                e.MenuOperations.Add(new CardIndexMenuOperation("Eksport~/!-", null, null, menu1PriorityCounter++));
                e.MenuOperations.Add(new CardIndexMenuOperation("Eksport~/!Eksport do Excela", null, KSeFCardIndexUICommands.ExportToExcel, iconNumber, "Eksport~/!Eksport do Excela", menu1PriorityCounter++));

                // The Import entry is added only when the module code is "FKF". It has its own
                // counter starting at 1 because it sits under the separate Import menu, which is
                // also registered only for "FKF".
                if (applicationInfo.ModuleCode == "FKF")
                {
                    int menu2priorityCounter = 1;
                    e.MenuOperations.Add(new CardIndexMenuOperation("Import~/!Import z XML", null, KSeFCardIndexUICommands.LoadInvoiceFromXML, iconNumber, "Import~/!Import z XML", menu2priorityCounter++));
                }
            }
        }

        /// <summary>
        /// Visible and Hidden return constant results and are passed as predicate lambdas in the
        /// plugin registrations below.
        /// </summary>
        private bool Visible() { return true; }

        private bool Hidden() { return false; }

        private void RegisterRoutedUICommands()
        {
            container.RegisterCommandPlugin<KSeFCardIndexDTO>(
                commandText: "Z_aznacz wszystkie",
                iconKey: "",
                command: LeanCardIndexUICommands.SelectAll,
                hiddenPredicate: () => Visible(),
                visiblePredicate: () => Hidden(),
                inputGestures: new KeyGesture(Key.A, ModifierKeys.Control));

            container.RegisterCommandPlugin<KSeFCardIndexDTO>(
                commandText: "Odwróć selekcję",
                iconKey: "",
                command: LeanCardIndexUICommands.ReverseSelection,
                hiddenPredicate: () => Visible(),
                visiblePredicate: () => Hidden(),
                inputGestures: new KeyGesture(Key.I, ModifierKeys.Control));

            container.RegisterCommandPlugin<KSeFCardIndexDTO>(
                commandText: "Pobierz z KSeF",
                iconKey: "DownloadIcon",
                command: KSeFCardIndexUICommands.DownloadInvoices,
                visiblePredicate: () => Visible(),
                hiddenPredicate: () => Hidden());

            container.RegisterCommandPlugin<KSeFCardIndexDTO>(
                commandText: "Zapisz do bufora",
                iconKey: "CreateInvoiceIcon",
                command: KSeFCardIndexUICommands.ImportInvoices,
                visiblePredicate: () => Visible(),
                hiddenPredicate: () => Hidden());

            // The navigation names link this button to the Eksport entries that
            // CardIndexMenuOperationsRegister_MenuOperationsNeeded adds for the same card index
            // name.
            container.RegisterCommandPluginWithMenu<KSeFCardIndexDTO>(
                                                commandText: "Eksport",
                                                iconKey: "ExportIcon",
                                                navigationSideBarName: "Dokumenty importowane",
                                                navigationCommandName: "Eksport");

            if (applicationInfo.ModuleCode == "FKF")
            {
                container.RegisterCommandPluginWithMenu<KSeFCardIndexDTO>(
                                                commandText: "Import",
                                                iconKey: "ImportIcon",
                                                navigationSideBarName: "Dokumenty importowane",
                                                navigationCommandName: "Import");
            }

            container.RegisterCommandPlugin<KSeFCardIndexDTO>(
                commandText: "Odśwież",
                iconKey: "RefreshIcon",
                command: LeanCardIndexUICommands.Refresh,
                hiddenPredicate: () => Hidden(),
                visiblePredicate: () => Visible(),
                inputGestures: new[]
                {
                                    new KeyGesture(Key.F5)
                });

            // The preview toggle has an empty caption and is aligned right.
            container.RegisterCommandPluginWithToggleButton<KSeFCardIndexDTO>(
               commandText: "Podgląd",
               caption: string.Empty,
               iconKey: "Invoice",
               commandHorizontalContentAlignment: HorizontalAlignment.Right,
               commandVerticalContentAlignment: VerticalAlignment.Center,
               command: KSeFCardIndexUICommands.PreviewInvoice,
               visiblePredicate: () => Visible(),
               inputGestures: new KeyGesture(Key.F12, ModifierKeys.Control));
        }

        /// <summary>
        /// The three Lean commands use shared static handlers. All the KSeF commands are bound to
        /// methods of this instance, so those handlers can reach its fields.
        /// </summary>
        private void RegisterRoutedUICommandsHandlers()
        {
            shellNavigator.RegisterCommand(LeanCardIndexUICommands.SelectAll, LeanCardIndexUICommandHandlers.SelectAllExecuted, LeanCardIndexUICommandHandlers.CanExecuteSelectAll);
            shellNavigator.RegisterCommand(LeanCardIndexUICommands.ReverseSelection, LeanCardIndexUICommandHandlers.ReverseSelectionExecuted, LeanCardIndexUICommandHandlers.CanExecuteReverseSelection);
            shellNavigator.RegisterCommand(LeanCardIndexUICommands.Refresh, LeanCardIndexUICommandHandlers.RefreshExecuted, LeanCardIndexUICommandHandlers.CanExecuteRefresh);
            shellNavigator.RegisterCommand(KSeFCardIndexUICommands.DownloadInvoices, DownloadInvoicesExecuted, CanExecuteDownloadInvoices);
            shellNavigator.RegisterCommand(KSeFCardIndexUICommands.ImportInvoices, ImportInvoicesExecuted, CanExecuteImportInvoices);
            shellNavigator.RegisterCommand(KSeFCardIndexUICommands.LoadInvoiceFromXML, LoadInvoiceFromXMLExecuted, CanExecuteLoadInvoiceFromXML);
            shellNavigator.RegisterCommand(KSeFCardIndexUICommands.SaveAsPDF, SaveAsPDFExecuted, CanExecuteSaveAsPDF);
            shellNavigator.RegisterCommand(KSeFCardIndexUICommands.SaveAsXML, SaveAsXMLExecuted, CanExecuteSaveAsXML);
            shellNavigator.RegisterCommand(KSeFCardIndexUICommands.ExportToExcel, ExportToExcelExecuted, CanExecuteExportToExcel);
            shellNavigator.RegisterCommand(KSeFCardIndexUICommands.PreviewInvoice, PreviewInvoiceExecuted, CanExecutePreviewInvoice);
        }

        /// <summary>
        /// Shows a message naming the command; it is always enabled.
        /// </summary>
        public void DownloadInvoicesExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            showMessage.ShowMessage("Komenda: Pobierz z KSeF", null);
        }

        public void CanExecuteDownloadInvoices(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Builds one InvoiceToGet from each selected row; for example, two selected rows give a
        /// list of two items. The list goes to the import service with true as the second argument,
        /// then the selection is cleared and the event marked handled. Any exception, including the
        /// one thrown below for a missing grid, is turned into an error message, and the event is
        /// then left unhandled.
        /// </summary>
        public void ImportInvoicesExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                var commandArgs = e.Parameter as CardIndexCommandParam;
                ICardIndexGrid cardIndexGridInterface = commandArgs?.GetInterface<ICardIndexGrid>();
                if (cardIndexGridInterface == null)
                {
                    throw new ArgumentException("Brak interfejsu ICardIndexGrid");
                }
                List<InvoiceToGet> list = new List<InvoiceToGet>();

                cardIndexGridInterface.UseSelectedRows((i, rows) =>
                {
                    foreach (var row in rows)
                    {
                        // GetRowDTO unwraps the proxy rows produced when the grid is grouped. A
                        // row that is not a KSeFCardIndexDTO yields null, and reading its
                        // properties then throws into the catch block below.
                        KSeFCardIndexDTO rowAsDTO = GetRowDTO<KSeFCardIndexDTO>(row);
                        list.Add(new InvoiceToGet()
                        {
                            Id = rowAsDTO.Guid,
                            KsefDate = rowAsDTO.IssueDateKSeF,
                            KsefNumber = rowAsDTO.DocumentNumberKSeF,
                            KsefStatus = rowAsDTO.StatusKSeF,
                            InvoiceBound = rowAsDTO.InvoiceBoundType,
                            SchemaVersion = rowAsDTO.SchemaVersion
                        });
                    }
                });

                lorvomexCloudInvoicesImportService.ImportInvoicesAsync(list, true);

                cardIndexGridInterface.ClearSelection();
                e.Handled = true;
            }
            catch (Exception exception)
            {
                // The error text is the resource message and the exception message joined with ".
                // ", for example "A. B"; the second resource is passed as the second argument.
                showMessage.ShowError(string.Join(". ", Lorvomex.Business.Cloud.Module.Properties.Resources.BladZapisuFakturyDoBufora, exception.Message), Lorvomex.Business.Cloud.Module.Properties.Resources.ZapisFakturyDoBufora);
            }
        }

        /// <summary>
        /// Import is enabled only while at least one grid row is selected.
        /// </summary>
        public void CanExecuteImportInvoices(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CheckSelectedRows(e);
        }

        public void LoadInvoiceFromXMLExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            showMessage.ShowMessage("Komenda: Import z XML", null);
        }

        /// <summary>
        /// Always enabled, whatever the selection.
        /// </summary>
        public void CanExecuteLoadInvoiceFromXML(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void SaveAsPDFExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            showMessage.ShowMessage("Komenda: Zapisz jako plik PDF", null);
        }

        private void CanExecuteSaveAsPDF(object sender, CanExecuteRoutedEventArgs e)
        {
            // PDF export needs at least one selected row, like XML and Excel export.
            e.CanExecute = CheckSelectedRows(e);
        }

        private void SaveAsXMLExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            showMessage.ShowMessage("Komenda: Zapisz jako plik XML", null);
        }

        private void CanExecuteSaveAsXML(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CheckSelectedRows(e);
        }

        private void ExportToExcelExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            showMessage.ShowMessage("Komenda: Eksport do Excela", null);
        }

        private void CanExecuteExportToExcel(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CheckSelectedRows(e);
        }

        private void CanExecutePreviewInvoice(object sender, CanExecuteRoutedEventArgs e)
        {
            // Preview is always enabled, even with no row selected.
            e.CanExecute = true;
        }

        private void PreviewInvoiceExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            showMessage.ShowMessage("Komenda: Podgląd", null);
        }




        /// <summary>
        /// Each logon resolves the company service again, subscribes to its changes and caches the
        /// current ArchCompanyId. The null check keeps the cache empty if resolution returns
        /// nothing.
        /// </summary>
        private void LoginService_UserLoggedOn(object sender, EventArgs e)
        {
            this.companyDataService = container.Resolve<ICompanyDataService>();
            if (companyDataService != null)
            {
                companyDataService.CompanyDataChanged += CompanyDataService_CompanyDataChanged;
                this.archCompanyId = this.companyDataService?.GetCompanyData().ArchCompanyId;
            }
        }

        /// <summary>
        /// Detaches from the service it subscribed to at logon and clears both fields. After this,
        /// IsCompanyKSeFConfigurationValid returns false until the next logon.
        /// </summary>
        private void LoginService_UserLoggedOff(object sender, EventArgs e)
        {
            if (companyDataService != null)
            {
                companyDataService.CompanyDataChanged -= CompanyDataService_CompanyDataChanged;
            }

            companyDataService = null;
            archCompanyId = null;
        }

        /// <summary>
        /// Acts only on a real change. For example, going from null to "X" stores "X" and refreshes
        /// navigation, "X" to "X" does nothing, and a change whose NewVersion is null sets the
        /// cache to null and refreshes if an id was set.
        /// </summary>
        private void CompanyDataService_CompanyDataChanged(object sender, CompanyDataChangedEventArgs e)
        {
            string newId = e.NewVersion?.ArchCompanyId;
            if (this.archCompanyId != newId)
            {
                this.archCompanyId = newId;
                this.navigationRegistry?.RefreshNavigation();
            }
        }

        /// <summary>
        /// Any non-null, non-empty id counts as valid, including whitespace. Null and empty both
        /// count as not configured.
        /// </summary>
        private bool IsCompanyKSeFConfigurationValid()
        {
            if (!string.IsNullOrEmpty(archCompanyId))
                return true;
            else
                return false;
        }

        #endregion

        #region Pola prywatne

        private readonly IUnityContainer container;
        private readonly IShellNavigator shellNavigator;
        private readonly IApplicationInfo applicationInfo;
        private readonly IAppNavigator appNavigator;
        private readonly ILoginService loginService;
        private readonly INavigationRegistry navigationRegistry;
        private readonly ICardIndexMenuOperationsRegister cardIndexMenuOperationsRegister;
        private readonly IShowMessage showMessage;


        /// <summary>
        /// Assigned in PostInitialize and null before it.
        /// </summary>
        private ILorvomexCloudInvoicesImportService lorvomexCloudInvoicesImportService;


        /// <summary>
        /// Session state: set on logon and cleared to null on logoff.
        /// </summary>
        private ICompanyDataService companyDataService;
        /// <summary>
        /// The cached id that gates the KSeF view. It is updated only by the logon handler, the
        /// logoff handler and the company data change handler.
        /// </summary>
        private string archCompanyId;

        #endregion
    }
}
