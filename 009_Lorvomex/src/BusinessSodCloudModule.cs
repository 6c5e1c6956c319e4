/*
 * Wires a card index of imported documents into the shell as a Prism module. The constructor
 * stores its services and subscribes to log-on and log-off. RegisterTypes registers the
 * repository, data source and UI services. OnInitialized then adds the navigation item, the card
 * index plugins, the toolbar commands and their handlers. The field _archCompanyId is kept in step
 * with the logged-on company's data and decides both whether the navigation item is visible and
 * whether the view may open. The download command hands exactly one selected document id to the
 * import service.
 */
using Prism.Commands;
using Prism.Ioc;
using Prism.Modularity;
using PrilaDex.App.Interfaces;
using PrilaDex.App.Interfaces.DTO;
using PrilaDex.App.Interfaces.Lists;
using PrilaDex.Common.Application;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Interfaces.CardIndex;
using PrilaDex.Common.Interfaces.DTO;
using PrilaDex.Common.Interfaces.UserSettings;
using PrilaDex.Common.Metadata.API.Services;
using PrilaDex.Common.Module.Helpers;
using PrilaDex.Company.Interfaces.Services;
using PrilaDex.Navigation.Interfaces;
using PrilaDex.Users.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using Lorvomex.Business.Cloud.Interfaces.DTO;
using Lorvomex.Business.Cloud.Interfaces.Repositories;
using Lorvomex.Business.Cloud.ViewLayer.Commands;
using Lorvomex.Business.Cloud.ViewLayer.Helpers;
using Lorvomex.Business.Cloud.ViewLayer.Interfaces.Services;
using Lorvomex.Business.Cloud.ViewLayer.ViewModels.Plugins;
using Lorvomex.PL.Common.eArchive.API.Interfaces;
using Lorvomex.PL.Common.eArchive.DTO.Invoices;
using System.Windows;
using Lorvomex.Business.Cloud.ViewLayer.Views.Sod;
using Unity;
using Lorvomex.Business.Cloud.Module.Services;
using Lorvomex.Business.Cloud.DAL.Repositories.Sod;
using Lorvomex.Business.Cloud.DAL.Sources.Sod;
using Lorvomex.Business.Cloud.Module.Properties;

namespace Lorvomex.Business.Cloud.Module
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "<Oczekuje>")]
    [Module(ModuleName = "BusinessSodCloudModule", OnDemand = false)]
    public class BusinessSodCloudModule : IModule, IPostInitializableModule
    {
        private readonly Unity.IUnityContainer container;
        private readonly IShellNavigator shellNavigator;
        private readonly IApplicationInfo applicationInfo;
        private readonly IAppNavigator appNavigator;
        private readonly ILoginService loginService;
        private readonly INavigationRegistry _navigationRegistry;
        private readonly ICardIndexMenuOperationsRegister cardIndexMenuOperationsRegister;
        private readonly IShowMessage showMessage;
        /// <summary>
        /// Both services are Lazy, so neither is resolved while the module is built. The company
        /// data service is first resolved at the first log-on, and the import service on the first
        /// single-document download.
        /// </summary>
        private readonly Lazy<ILorvomexSodInvoiceImportService> _lorvomexSodInvoiceImportService;
        private readonly Lazy<ICompanyDataService> _companyDataService;
        /// <summary>
        /// Holds the ArchCompanyId of the current company while a user is logged on. It is null
        /// after log-off and is refreshed whenever company data changes.
        /// </summary>
        private string? _archCompanyId;

        public BusinessSodCloudModule(
            Unity.IUnityContainer container,
            IModulesContainer modulesContainer,
            IShellNavigator shellNavigator,
            IApplicationInfo applicationInfo,
            IAppNavigator appNavigator,
            ILoginService loginService,
            INavigationRegistry navigationRegistry,
            ICardIndexMenuOperationsRegister cardIndexMenuOperationsRegister,
            IShowMessage showMessage,
            Lazy<ICompanyDataService> companyDataService,
            Lazy<ILorvomexSodInvoiceImportService> lorvomexSodInvoiceImportService)
        {
            this.container = container;
            this.shellNavigator = shellNavigator;
            this.applicationInfo = applicationInfo;
            this.appNavigator = appNavigator;
            this.loginService = loginService;
            _navigationRegistry = navigationRegistry;
            this.cardIndexMenuOperationsRegister = cardIndexMenuOperationsRegister;
            this.showMessage = showMessage;
            _lorvomexSodInvoiceImportService = lorvomexSodInvoiceImportService;
            _companyDataService = companyDataService;
            // These subscriptions are made in the constructor, so tracking of _archCompanyId
            // starts as soon as the module instance exists.
            loginService.UserLoggedOn += LoginService_UserLoggedOn;
            loginService.UserLoggedOff += LoginService_UserLoggedOff;
            modulesContainer.Register(this);
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // ContainerControlledLifetimeManager makes the repository a single shared instance for
            // this container, whereas the other registrations here use the default lifetime.
            container.RegisterTypeWithOurPolicy<ISodCloudCardIndexRepository, SodCloudCardIndexRepository>(new Unity.Lifetime.ContainerControlledLifetimeManager());
            container.RegisterTypeWithOurPolicy<ICardIndexQueryableSource<SodCloudCardIndexDTO>, SodCloudCardIndexQueryableSource<SodCloudCardIndexDTO>>();
            container.RegisterType<ISodCloudCardIndexViewUIService, SodCloudCardIndexViewUIService>();
            container.RegisterType<ILorvomexCloudInvoicesDisplayUiService, LorvomexCloudInvoicesDisplayUiService>();
            // Resolving UserLogOffCacheReset here creates it at once, which runs its constructor
            // and hooks it to the log-off event. Registering that same instance keeps it alive and
            // returns it on later resolves.
            container.RegisterInstance(container.Resolve<Tools.UserLogOffCacheReset>());
        }

        /// <summary>
        /// The command plugins are registered before their routed-command handlers, and all of it
        /// happens after RegisterTypes has registered the types these steps resolve.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
            AddNavigationCommands();
            RegisterCardIndexPlugins();
            RegisterMenuOperations();
            RegisterRoutedUICommands();
            RegisterRoutedUICommandsHandlers();
        }

        public void PostInitialize()
        {
        }

        private void AddNavigationCommands()
        {
            // The navigation item is added only when the application reports this one module code;
            // for any other code the card index has no entry point from here.
            if (applicationInfo.ModuleCode == "TALSAZO")
            {
                // The item's command opens the view, and CardIndexVisibility is passed as a
                // predicate rather than a value, so visibility follows later changes of log-on
                // state and company id.
                shellNavigator.AddNavigationItem("SodNavigationElement", "Dokumenty importowane", "SOD", new DelegateCommand(() => { OpenSodCardIndexView(); }), () => CardIndexVisibility(), 24);
            }
        }
        private void OpenSodCardIndexView()
        {
            // The configuration is checked again at click time, because _archCompanyId can change
            // between the navigation refresh and the click.
            if (IsCompanyConfigurationValid())
            {
                // The view is passed as a factory, so the container builds it only when the
                // navigator calls it. The last-frame setting is read from user settings each time
                // the view opens.
                appNavigator.ShowViewAsync(() => CreateView<SodCloudCardIndexView>(),
                    new OpenViewParams()
                    {
                        ViewType = typeof(SodCloudCardIndexView).ToString(),
                        OpenFullScreen = true,
                        Title = "Dokumenty SOD",
                        ShowProgressControl = true,
                        ProgressDelay = 0,
                        OpenUsingLastFrameParams = container.Resolve<IUserSettingsService>().ShouldUseLastFrameParams(),
                    });
            }
        }

        /// <summary>
        /// Gives true only when a user is logged on and the current company has a non-empty
        /// ArchCompanyId.
        /// </summary>
        private bool CardIndexVisibility() => loginService.IsUserLoggedOn() && IsCompanyConfigurationValid();

        private T CreateView<T>() where T : System.Windows.Controls.Control => container.Resolve<T>();

        private void RegisterCardIndexPlugins()
        {
            container.RegisterFiltersSideBar<SodCloudCardIndexDTO>(true);
            // The two plugins share one interface and are told apart by their registration names;
            // in Unity a second unnamed registration would replace the first.
            container.RegisterType<ICardIndexPlugin<SodCloudCardIndexDTO>, SodCloudCardIndexTopPanelViewModel>("SodCloudCardIndexTopPanelViewModel");
            container.RegisterType<ICardIndexPlugin<SodCloudCardIndexDTO>, SodCloudCardIndexBottomPanelViewModel>("SodCloudCardIndexBottomPanelViewModel");
        }

        private void RegisterMenuOperations()
        {
            cardIndexMenuOperationsRegister.MenuOperationsNeeded += CardIndexMenuOperationsRegister_MenuOperationsNeeded;
        }

        private void CardIndexMenuOperationsRegister_MenuOperationsNeeded(object? sender, MenuOperationsNeededEventArgs e)
        {
        }

        private bool Visible() => true;

        private bool Hidden() => false;

        private void RegisterRoutedUICommands()
        {
            // Select all and reverse selection get Ctrl+A and Ctrl+I. The refresh command below
            // gets F5, while download and export are registered with no keyboard gesture.
            container.RegisterCommandPlugin<SodCloudCardIndexDTO>(
                    contextDescription: "Z_aznacz wszystkie",
                    iconName: string.Empty,
                    LeanCardIndexUICommands.SelectAll,
                    Hidden,
                    Visible,
                    gestures: new InputGesture[] { new KeyGesture(Key.A, ModifierKeys.Control) });

            container.RegisterCommandPlugin<SodCloudCardIndexDTO>(contextDescription: "Odwróć selekcję",
                    iconName: string.Empty,
                    LeanCardIndexUICommands.ReverseSelection,
                    Hidden,
                    Visible,
                    gestures: new InputGesture[] { new KeyGesture(Key.I, ModifierKeys.Control) });

            container.RegisterCommandPlugin<SodCloudCardIndexDTO>(contextDescription: "Pobierz z Sod",
                    iconName: "DownloadIcon",
                    SodCloudCardIndexUICommands.DownloadInvoices,
                    Visible,
                    Hidden);

            // Unlike the other entries, export passes no predicates or gestures, so it relies on
            // the method's default values.
            container.RegisterCommandPlugin<SodCloudCardIndexDTO>(contextDescription: "Ekspor_t",
                    iconName: "ExportIcon",
                    command: SodCloudCardIndexUICommands.ExportToExcel);

            container.RegisterCommandPlugin<SodCloudCardIndexDTO>(contextDescription: "Odśwież",
                    iconName: "RefreshIcon",
                    command: LeanCardIndexUICommands.Refresh,
                    Visible,
                    Hidden,
                    gestures: new KeyGesture[] { new KeyGesture(Key.F5) });
        }

        private void RegisterRoutedUICommandsHandlers()
        {
            shellNavigator.RegisterCommand(LeanCardIndexUICommands.SelectAll, LeanCardIndexUICommandHandlers.SelectAllExecuted, LeanCardIndexUICommandHandlers.CanExecuteSelectAll);
            shellNavigator.RegisterCommand(LeanCardIndexUICommands.ReverseSelection, LeanCardIndexUICommandHandlers.ReverseSelectionExecuted, LeanCardIndexUICommandHandlers.CanExecuteReverseSelection);
            shellNavigator.RegisterCommand(LeanCardIndexUICommands.Refresh, LeanCardIndexUICommandHandlers.RefreshExecuted, LeanCardIndexUICommandHandlers.CanExecuteRefresh);
            // Download is the only command handled by this class's own methods; the other four use
            // the shared static handler classes.
            shellNavigator.RegisterCommand(SodCloudCardIndexUICommands.DownloadInvoices, DownloadInvoicesExecuted, CanExecuteDownloadInvoices);
            shellNavigator.RegisterCommand(SodCloudCardIndexUICommands.ExportToExcel, SodCloudCardIndexUICommandHandlers.ExportToExcelExecuted, SodCloudCardIndexUICommandHandlers.CanExecuteExportToExcel);
        }

        public void CanExecuteDownloadInvoices(object sender, CanExecuteRoutedEventArgs e)
        {
            // The command is reported as executable whatever the selection, so checking the
            // selection is left to DownloadInvoicesExecuted.
            e.CanExecute = true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Reliability", "CA2012:Poprawne używanie elementów ValueTasks", Justification = "<Oczekuje>")]
        public void DownloadInvoicesExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The cast gives null when the parameter is missing, is not a CardIndexCommandParam,
            // or does not provide ICardIndexGrid.
            var cardIndex = (e.Parameter as CardIndexCommandParam)?.GetInterface<ICardIndexGrid>();
            try
            {
                if (cardIndex is null)
                {
                    // The exception is thrown inside the try, so it reaches the catch below and is
                    // shown to the user as an error rather than escaping the command.
                    throw new ArgumentException("Brak interfejsu ICardIndexGrid");
                }

                // pobranie listy identyfikatorów faktur do pobrania z SOD
                var list = new List<Guid>();
                // Collects the IdDokumentu of every selected row, unwrapping any proxy rows first
                // through GetRowDTO.
                cardIndex.UseSelectedRows((i, rows) =>
                {
                    foreach (var obj in rows)
                    {
                        // Get invoice details
                        var settlementViewModel = GetRowDTO<SodCloudCardIndexDTO>(obj);
                        list.Add(settlementViewModel.IdDokumentu);
                    }
                });
                // The number of ids picks the outcome. Zero ids gives a warning, exactly one
                // starts the import, and two or more give a warning with nothing imported.
                if (!list.Any())
                {
                    showMessage.ShowWarning("Nie wybrano żadnego dokumentu");
                }
                else if (list.Count == 1)
                {
                    // BeginInvoke queues the import at Send priority and returns at once, so the
                    // handler finishes before the import ends. Import errors are therefore caught
                    // inside the lambda, not by the outer catch.
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Func<Task>(async () =>
                    {
                        try
                        {
                            await _lorvomexSodInvoiceImportService.Value.ImportInvoicesAsync(list);
                        }
                        catch (Exception ex)
                        {
                            // string.Join puts ". " between the resource message and the exception
                            // text; for a message "M" and an exception text "E" the result is "M.
                            // E".
                            showMessage.ShowError(string.Join(". ", Lorvomex.Business.Cloud.Module.Properties.Resources.BladZapisuFakturyDoBufora, ex.Message), Lorvomex.Business.Cloud.Module.Properties.Resources.ZapisFakturyDoBufora);
                        }
                    }), DispatcherPriority.Send);
                }
                else
                {
                    showMessage.ShowWarning("Nie można wykonać operacji dla wielu dokumentów. Proszę zaznaczyć tylko jeden dokument");
                }
                // The selection is cleared after all three outcomes, including both warnings.
                cardIndex.ClearSelection();

                // The event is marked handled only when no exception occurred before this point.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                showMessage.ShowError(string.Join(". ", Lorvomex.Business.Cloud.Module.Properties.Resources.BladZapisuFakturyDoBufora, ex.Message), Lorvomex.Business.Cloud.Module.Properties.Resources.ZapisFakturyDoBufora);
            }
        }

        private void LoginService_UserLoggedOn(object? sender, EventArgs e)
        {
            _companyDataService.Value.CompanyDataChanged += CompanyDataService_CompanyDataChanged;
            // The handler is subscribed before the id is read, so a change that comes after the
            // read is still seen.
            _archCompanyId = _companyDataService.Value.GetCompanyData().ArchCompanyId;
        }

        private void LoginService_UserLoggedOff(object? sender, EventArgs e)
        {
            _companyDataService.Value.CompanyDataChanged -= CompanyDataService_CompanyDataChanged;
            // After log-off, IsCompanyConfigurationValid returns false until the next log-on reads
            // the id again.
            _archCompanyId = null;
        }

        private void CompanyDataService_CompanyDataChanged(object? sender, PrilaDex.Company.Interfaces.Events.CompanyDataChangedEventArgs e)
        {
            var archCompanyId = e.NewVersion?.ArchCompanyId;
            // Navigation is refreshed only on a real change of id. For example, going from "A" to
            // null resets the field and refreshes navigation, which hides the item through
            // CardIndexVisibility; an unchanged "A" does nothing.
            if (_archCompanyId != archCompanyId)
            {
                _archCompanyId = archCompanyId;
                _navigationRegistry.RefreshNavigation();
            }
        }
        /// <summary>
        /// Both a null id and an empty id count as an invalid configuration.
        /// </summary>
        private bool IsCompanyConfigurationValid() => !string.IsNullOrEmpty(_archCompanyId);

        private T? GetRowDTO<T>(object obj)
            where T : class
        {
            // Grid rows loaded in DevExpress async mode arrive wrapped in a thread-safe proxy, so
            // the underlying row is taken from OriginalRow before the cast.
            if (obj is DevExpress.Data.Async.Helpers.ReadonlyThreadSafeProxyForObjectFromAnotherThread proxy)
            {
                obj = proxy.OriginalRow;
            }

            // Returns null when the row, after unwrapping, is not of type T.
            return obj as T;
        }
    }
}
