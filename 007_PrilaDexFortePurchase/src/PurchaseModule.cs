/*
 * Registers the purchase-document card index with the application when the module initializes. It
 * sets up container registrations for data sources, navigators and repositories, side-bar plugins,
 * toolbar and context-menu commands, a shell navigation item and a global resource dictionary.
 * Routed commands are placed on the card-index DTO types as plugins and are separately bound to
 * Executed/CanExecute handler pairs in the shell navigator. A menu-operations event fills the
 * "Nowy" submenu on demand from the active document types, and handlers gate each action through
 * the lazily resolved permissions manager. The print command relies on printOperation, which is
 * captured in the background after the card-index view is created.
 */
using Prism.Commands;
using Prism.Ioc;
using PrilaDex.App.Interfaces;
using PrilaDex.App.Interfaces.DTO;
using PrilaDex.Common.Application;
using PrilaDex.Common.Controls;
using PrilaDex.Common.Controls.Commands;
using PrilaDex.Common.Controls.Helpers;
using PrilaDex.Common.Controls.Views;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Interfaces.CardIndex;
using PrilaDex.Common.Interfaces.UserSettings;
using PrilaDex.Common.Module.Helpers;
using PrilaDex.Common.SQL.DAL;
using PrilaDex.Common.Wpf.Services;
using PrilaDex.Forte.Handel.Purchase.Interfaces.DTO;
using PrilaDex.Forte.Purchase.ViewLayer.Views;
using PrilaDex.Handel.ApplicationLayer.Interfaces;
using PrilaDex.Handel.ApplicationLayer.Services;
using PrilaDex.Handel.BusinessLayer.Entities.Documents;
using PrilaDex.Handel.Core.Interfaces.Repositories.Orders;
using PrilaDex.Handel.Dal.Repositories;
using PrilaDex.Handel.Interfaces;
using PrilaDex.Handel.Interfaces.Commands.Purchase;
using PrilaDex.Handel.Interfaces.Consts;
using PrilaDex.Handel.Interfaces.TalsazoInterop;
using PrilaDex.Handel.Interfaces.Providers;
using PrilaDex.Handel.Interfaces.Repositories.Purchases;
using PrilaDex.Handel.Interfaces.Repositories.WorkParameters;
using PrilaDex.Handel.Interfaces.Services;
using PrilaDex.HandelBusinessLayer.Enums;
using PrilaDex.Navigation.Interfaces;
using PrilaDex.Users.Interfaces.Services;
using Lorvomex.Common.PrismLayer;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Unity;
using Unity.Lifetime;

namespace PrilaDex.Forte.Purchase.Module
{
	public partial class PurchaseModule : PrismBaseModule, IPostInitializableModule
	{
		/// <summary>
		/// The container is used for registrations during initialization and later for resolving
		/// views and user settings at click time.
		/// </summary>
		readonly IUnityContainer container;
		readonly IShellNavigator shellNavigator;
		readonly ILoginService loginService;
		readonly ICardIndexMenuOperationsRegister cardIndexMenuOperationsRegister;
		readonly ICardIndexFormsNavigator cardIndexFormsNavigator;
		/// <summary>
		/// These are two separate refresher instances. OnInitialized binds the first to the
		/// documents card-index view and the second to the positions card-index view, each with its
		/// own classification definition guid.
		/// </summary>
		readonly CardIndexSQLViewRefresher cardIndexSQLViewRefresher;
		readonly CardIndexSQLViewRefresher cardIndexSQLViewRefresher1;
		/// <summary>
		/// Most services are injected as Lazy, so each is resolved on first use from a handler
		/// rather than when the module is constructed.
		/// </summary>
		readonly Lazy<IAppNavigator> appNavigator;
		readonly Lazy<IPermissionsCacheManager> permissionsManager;
		readonly Lazy<ITalsazoNavigator> talsazoNavigator;
		readonly Lazy<IShowMessage> showMessage;
		readonly Lazy<ICardIndexViewSelector> viewSelector;
		readonly Lazy<IHMFCardIndexFeaturesSwitch> cardIndexFeaturesSwitch;
		readonly Lazy<IDocumentTypeRepository> documentTypeRepository;
		readonly Lazy<ITalsazoContextManager> talsazoContextManager;
		readonly Lazy<ICardIndexLastViewedItemsRepository> lastViewedItemsRepository;
		readonly Lazy<IWorkParametersRepository> workParametersRepository;
		private readonly Lazy<IPurchaseDocumentRepository> purchaseDocumentRepository;
		private static readonly string[] servicedViews = { "Zakup", "Zakup - pozycje", "Dokument zakupu" };
		private readonly Lazy<NewDocumentHelper> newDocumentHelper;
		private readonly Lazy<IKsefInvoiceImportEksportService> ksefInvoiceImportEksportService;
		private readonly Lazy<ICardIndexPositionsNavigator> cardIndexPositionsNavigator;
		/// <summary>
		/// Set from a background task in OnViewCreated once a PurchaseCardIndexView is created. It
		/// stays null until then, and NewPrintExecuted does nothing while it is null.
		/// </summary>
		private CardIndexMenuOperation printOperation;

		public PurchaseModule(
			IUnityContainer container
			, IShellNavigator shellNavigator
			, ILoginService loginService
			, ICardIndexMenuOperationsRegister cardIndexMenuOperationsRegister
			, ICardIndexFormsNavigator cardIndexFormsNavigator
			, CardIndexSQLViewRefresher cardIndexSQLViewRefresher
			, CardIndexSQLViewRefresher cardIndexSQLViewRefresher1
			, Lazy<IAppNavigator> appNavigator
			, Lazy<IPermissionsCacheManager> permissionsManager
			, Lazy<ITalsazoNavigator> talsazoNavigator
			, Lazy<IShowMessage> showMessage
			, Lazy<ICardIndexViewSelector> viewSelector
			, Lazy<IHMFCardIndexFeaturesSwitch> cardIndexFeaturesSwitch
			, Lazy<IDocumentTypeRepository> documentTypeRepository
			, Lazy<ITalsazoContextManager> talsazoContextManager
			, Lazy<ICardIndexLastViewedItemsRepository> lastViewedItemsRepository
			, Lazy<IWorkParametersRepository> workParametersRepository
			, Lazy<IPurchaseDocumentRepository> purchaseDocumentRepository
			, Lazy<NewDocumentHelper> newDocumentHelper
			, Lazy<IKsefInvoiceImportEksportService> ksefInvoiceImportEksportService
			, Lazy<ICardIndexPositionsNavigator> cardIndexPositionsNavigator) : base(container)
		{
			this.container = container;
			this.shellNavigator = shellNavigator;
			this.loginService = loginService;
			this.cardIndexMenuOperationsRegister = cardIndexMenuOperationsRegister;
			this.cardIndexFormsNavigator = cardIndexFormsNavigator;
			this.cardIndexSQLViewRefresher = cardIndexSQLViewRefresher;
			this.cardIndexSQLViewRefresher1 = cardIndexSQLViewRefresher1;
			this.appNavigator = appNavigator;
			this.permissionsManager = permissionsManager;
			this.talsazoNavigator = talsazoNavigator;
			this.showMessage = showMessage;
			this.viewSelector = viewSelector;
			this.cardIndexFeaturesSwitch = cardIndexFeaturesSwitch;
			this.documentTypeRepository = documentTypeRepository;
			this.talsazoContextManager = talsazoContextManager;
			this.lastViewedItemsRepository = lastViewedItemsRepository;
			this.workParametersRepository = workParametersRepository;
			this.purchaseDocumentRepository = purchaseDocumentRepository;
			this.newDocumentHelper = newDocumentHelper;
			this.ksefInvoiceImportEksportService = ksefInvoiceImportEksportService;
			this.cardIndexPositionsNavigator = cardIndexPositionsNavigator;
		}

		/// <summary>
		/// Runs the registrations in a fixed sequence: container types, side-bar plugins, the
		/// menu-operations subscription, the navigation item, command plugins and their handlers,
		/// the form-open handler, resources, and finally the two SQL view refreshers.
		/// </summary>
		public override void OnInitialized(IContainerProvider containerProvider)
		{
			ConfigureContainer();
			RegistercardPlugins();
			RegisterMenuOperations();
			AddNavigationCommands();
			RegisterRoutedUICommands();
			RegisterRoutedUICommandsHandlers();
			// Each call forwards its arguments to CardIndexOpenFormExecuted; the value 90 is
			// passed to the navigator as given.
			cardIndexFormsNavigator.RegisterHandler(args => CardIndexOpenFormExecuted(args), 90);
			RegisterResources();
			cardIndexSQLViewRefresher.Init(nameof(PurchaseCardIndexView), Clasifications.PurchaseDocumentsAdditionalFieldsClasificationDefinitionGuid);
			cardIndexSQLViewRefresher1.Init(nameof(PurchasePositionsCardIndexView), Clasifications.PurchaseDocumentsPositionsAdditionalFieldsClasificationDefinitionGuid);
		}
		public void PostInitialize()
		{
		}

		/// <summary>
		/// Loads a resource dictionary from a pack URI in the view-layer assembly and hands it to a
		/// new GlobalResourcesManager for application-wide registration.
		/// </summary>
		private void RegisterResources()
		{
			var manager = new GlobalResourcesManager();
			var rd = new ResourceDictionary { Source = new Uri("pack://application:,,,/PrilaDex.Forte.Purchase.ViewLayer;component/DataTemplates/SageConnectStatusDataTemplate.xaml") };
			manager.RegisterResourceDictionary(rd);
		}

		private void RegisterMenuOperations()
		{
			// The register raises MenuOperationsNeeded when a card index asks for its operations,
			// and this subscription is what makes the handler below run.
			cardIndexMenuOperationsRegister.MenuOperationsNeeded += CardIndexMenuOperationsRegister_MenuOperationsNeeded;
		}

		/// <summary>
		/// Adds operations only for the "Zakup" and "Zakup - pozycje" card indexes; for any other
		/// name the event args are left unchanged. Under "Nowy", entries take consecutive group
		/// numbers, and a "-" separator entry is inserted between blocks only when the block before
		/// it added something.
		/// </summary>
		private void CardIndexMenuOperationsRegister_MenuOperationsNeeded(object sender, MenuOperationsNeededEventArgs e)
		{
			int operationOrder = 1;

			// The print entry reuses the routed PrintPurchase command with Ctrl+P, so it runs
			// through NewPrintExecuted and depends on printOperation being set.
			if (e.CardIndexName == "Zakup")
			{
				// Wydruki
				e.MenuOperations.Add(new CardIndexMenuOperation("Wydruki~/!Wydruk dokumentu (klasyczny)", new KeyGesture(Key.P, ModifierKeys.Control), PurchaseUICommands.PrintPurchase, 1, "Wydruki~/!_Wydruk dokumentu", 1));

				// Nowy dokument
				// - Zakup
				var docTypes = documentTypeRepository.Value.GetAll()
					.Where(dt => dt.Active && dt.BaseType == DocumentBaseTypeEnum.PURCHASE)
					.OrderBy(dt => dt.Type);
				// docTypes is a deferred query over the single GetAll result: active purchase-base
				// types ordered by Type. Each foreach below re-runs it and keeps one Type, so the
				// submenu order follows the sequence of loops rather than the overall ordering.
				int newDocumentGroup = 1;
				// Holds the group number just past the last separator. A separator is added only
				// when newDocumentGroup has moved beyond it, which prevents a separator at the top
				// or two in a row.
				int lastNewDocumentGroup = 1;
				foreach (var dt in docTypes.Where(dt => dt.Type == DocumentTypeEnum.TYPE_368_PURCHASE_INV && dt.Active))
				{
					// Each entry carries its document type as payload and runs
					// NewPurchaseDocumentExecuted. operationOrder is 1 for all of them, so the
					// group number decides the position inside the submenu.
					var m = new CardIndexMenuOperation($"Nowy~/!{dt.Name} ({dt.Code})", null, new DelegateCommand<CardIndexOperationCommandParam>(NewPurchaseDocumentExecuted, CanExecuteNewPurchaseDocument), operationOrder, dt, newDocumentGroup);
					e.MenuOperations.Add(m);
					newDocumentGroup++;
				}
				// - OT
				foreach (var dt in docTypes.Where(dt => dt.Type == DocumentTypeEnum.TYPE_EX99_PURCHASE_OT && dt.Active))
				{
					var m = new CardIndexMenuOperation($"Nowy~/!{dt.Name} ({dt.Code})", null, new DelegateCommand<CardIndexOperationCommandParam>(NewPurchaseDocumentExecuted, CanExecuteNewPurchaseDocument), operationOrder, dt, newDocumentGroup);
					e.MenuOperations.Add(m);
					newDocumentGroup++;
				}
				// - PZ
				foreach (var dt in docTypes.Where(dt => dt.Type == DocumentTypeEnum.TYPE_EX106_PURCHASE_RG && dt.Active))
				{
					var m = new CardIndexMenuOperation($"Nowy~/!{dt.Name} ({dt.Code})", null, new DelegateCommand<CardIndexOperationCommandParam>(NewPurchaseDocumentExecuted, CanExecuteNewPurchaseDocument), operationOrder, dt, newDocumentGroup);
					e.MenuOperations.Add(m);
					newDocumentGroup++;
				}
				// - PW
				foreach (var dt in docTypes.Where(dt => dt.Type == DocumentTypeEnum.TYPE_370_PURCHASE_PR && dt.Active))
				{
					var m = new CardIndexMenuOperation($"Nowy~/!{dt.Name} ({dt.Code})", null, new DelegateCommand<CardIndexOperationCommandParam>(NewPurchaseDocumentExecuted, CanExecuteNewPurchaseDocument), operationOrder, dt, newDocumentGroup);
					e.MenuOperations.Add(m);
					newDocumentGroup++;
				}
				// ---
				if (lastNewDocumentGroup < newDocumentGroup)
				{
					// For example, two matching invoice types take groups 1 and 2, leaving
					// newDocumentGroup at 3. Since 1 < 3, a separator takes group 3 and both
					// counters become 4. If the next block adds nothing, 4 < 4 is false and no
					// second separator follows.
					e.MenuOperations.Add(new CardIndexMenuOperation($"Nowy~/!-", null, null, newDocumentGroup));
					newDocumentGroup++;
					lastNewDocumentGroup = newDocumentGroup;
				}
				// - OS
				foreach (var dt in docTypes.Where(dt => dt.Type == DocumentTypeEnum.TYPE_EX115_SALE_TO && dt.Active))
				{
					var m = new CardIndexMenuOperation($"Nowy~/!{dt.Name} ({dt.Code})", null, new DelegateCommand<CardIndexOperationCommandParam>(NewPurchaseDocumentExecuted, CanExecuteNewPurchaseDocument), operationOrder, dt, newDocumentGroup);
					e.MenuOperations.Add(m);
					newDocumentGroup++;
				}
				// ---
				if (lastNewDocumentGroup < newDocumentGroup)
				{
					// Same rule: this separator is skipped when no entries were added since the
					// previous one.
					e.MenuOperations.Add(new CardIndexMenuOperation($"Nowy~/!-", null, null, newDocumentGroup));
					newDocumentGroup++;
					lastNewDocumentGroup = newDocumentGroup;
				}
				// - Sprzedaż
				foreach (var dt in docTypes.Where(dt => dt.Type == DocumentTypeEnum.TYPE_372_SALE_INV && dt.Active))
				{
					var m = new CardIndexMenuOperation($"Nowy~/!{dt.Name} ({dt.Code})", null, new DelegateCommand<CardIndexOperationCommandParam>(NewPurchaseDocumentExecuted, CanExecuteNewPurchaseDocument), operationOrder, dt, newDocumentGroup);
					e.MenuOperations.Add(m);
					newDocumentGroup++;
				}
				// - RW
				foreach (var dt in docTypes.Where(dt => dt.Type == DocumentTypeEnum.TYPE_EX97_SALE_RW && dt.Active))
				{
					var m = new CardIndexMenuOperation($"Nowy~/!{dt.Name} ({dt.Code})", null, new DelegateCommand<CardIndexOperationCommandParam>(NewPurchaseDocumentExecuted, CanExecuteNewPurchaseDocument), operationOrder, dt, newDocumentGroup);
					e.MenuOperations.Add(m);
					newDocumentGroup++;
				}
				// ---
				if (lastNewDocumentGroup < newDocumentGroup)
				{
					e.MenuOperations.Add(new CardIndexMenuOperation($"Nowy~/!-", null, null, newDocumentGroup));
					newDocumentGroup++;
					lastNewDocumentGroup = newDocumentGroup;
				}
				// - Zamówienia handlowe
				foreach (var dt in docTypes.Where(dt => dt.Type == DocumentTypeEnum.TYPE_EX138_SALE_TZ && dt.Active))
				{
					// This is the last block, and no trailing separator is added after it.
					var m = new CardIndexMenuOperation($"Nowy~/!{dt.Name} ({dt.Code})", null, new DelegateCommand<CardIndexOperationCommandParam>(NewPurchaseDocumentExecuted, CanExecuteNewPurchaseDocument), operationOrder, dt, newDocumentGroup);
					e.MenuOperations.Add(m);
					newDocumentGroup++;
				}

				// Eksport
				e.MenuOperations.Add(new CardIndexMenuOperation("Eksport~/!E_ksport do excela", new KeyGesture(Key.K, ModifierKeys.Alt), new DelegateCommand<CardIndexOperationCommandParam>(ExportGridDataToExcelExecuted, CanExecuteExportGridDataToExcel), 1, "Eksport~/!Eksport do _excela", 1));

				// KSeF
				e.MenuOperations.Add(new CardIndexMenuOperation("KSeF~/!I_mport w formacie KSeF", null, new DelegateCommand<CardIndexOperationCommandParam>(ExecuteKsefImport, CanExecuteKsefImport), operationOrder, "KSeF~/!Import w formacie _KSeF", 4));
			}

			// The positions card index gets only the export entry, with the same gesture and
			// command as the documents card index.
			if (e.CardIndexName == "Zakup - pozycje")
			{
				e.MenuOperations.Add(new CardIndexMenuOperation("Eksport~/!E_ksport do excela", new KeyGesture(Key.K, ModifierKeys.Alt), new DelegateCommand<CardIndexOperationCommandParam>(ExportGridDataToExcelExecuted, CanExecuteExportGridDataToExcel), 1, "Eksport~/!Eksport do _excela", 1));
			}
		}

		/// <summary>
		/// Always enabled. The permission check happens when the command runs, not here.
		/// </summary>
		private bool CanExecuteExportGridDataToExcel(object par)
		{
			return true;
		}

		private void ExportGridDataToExcelExecuted(CardIndexOperationCommandParam par)
		{
			// A denied user gets a warning naming their login, and the export is not run.
			if (!VerifyAccess("{'Lorvomex':'2060','LorvomexERP':'TALSAZO2060'}"))
			{
				showMessage.Value.ShowWarning($"Użytkownik {loginService.CurrentUser.Login} nie ma prawa do przeprowadzania operacji importu lub eksportu danych.", null);
				return;
			}
			// Export is reached through IExport obtained from the command parameter; if the
			// parameter does not provide it, nothing happens.
			var param = par.GetInterface<IExport>();
			if (param != null && VerifyAccess("{'Lorvomex':'2060','LorvomexERP':'TALSAZO2060'}"))
			{
				param.ExportGridDataToExcel();
			}
		}

		private bool CanExecuteKsefImport(CardIndexOperationCommandParam param)
		{
			return true;
		}

		/// <summary>
		/// Starts the invoice import through the lazily resolved service. This module does no
		/// permission check before the call.
		/// </summary>
		private void ExecuteKsefImport(CardIndexOperationCommandParam param)
		{
			ksefInvoiceImportEksportService.Value.ImportInvoices();
		}

		/// <summary>
		/// Adds filter side bars for both DTO types, and kinds and catalogs side bars only for
		/// documents. The kinds and catalogs bars receive this class's permission and navigation
		/// callbacks together with the "DK" and "XT" codes as given.
		/// </summary>
		private void RegistercardPlugins()
		{
			container.RegisterFiltersSideBar<PurchaseCardIndexDTO>();
			container.RegisterFiltersSideBar<PurchasePositionsCardIndexDTO>();
			container.RegisterKindsSideBar<PurchaseCardIndexDTO, PurchaseDocumentKind>(CheckCanSaveKinds, OpenNewKindView, OpenEditKindView, CheckCanSetKinds, "DK");
			container.RegisterCatalogsSideBar<PurchaseCardIndexDTO>(CheckCanSaveCatalogs, CheckCanSetCatalogs, PurchasesNewWindow, "XT");
		}

		private void PurchasesNewWindow(string obj)
		{
		}

		/// <summary>
		/// Each of these four callbacks passes a fixed permission string to VerifyAccess; the side
		/// bars call them to decide whether saving or assigning kinds and catalogs is allowed.
		/// </summary>
		private bool CheckCanSaveKinds() => VerifyAccess("{'Lorvomex':'2260','LorvomexERP':'TALSAZO2260'}");

		private bool CheckCanSetCatalogs() => VerifyAccess("{'Lorvomex':'2326','LorvomexERP':'TALSAZO2326'}");

		private bool CheckCanSaveCatalogs() => VerifyAccess("{'Lorvomex':'2250','LorvomexERP':'TALSAZO2250'}");

		private bool CheckCanSetKinds() => VerifyAccess("{'Lorvomex':'2327','LorvomexERP':'TALSAZO2327'}");

		/// <summary>
		/// Serves as the enabled check of the shell navigation item. When the new card-index forms
		/// feature is available, visibility comes from the view selector for "Zakup"; otherwise it
		/// is set to Active. The result is true only when access is granted and the visibility is
		/// not Active, so it is false whenever the feature is unavailable.
		/// </summary>
		private bool CheckCanViewPurchaseCardIndex()
		{
			CardIndexViewVisibility purchaseViewVisibility = CardIndexViewVisibility.Hidden;
			if (cardIndexFeaturesSwitch.Value.NewFormsCardIndexAvailable)
			{
				purchaseViewVisibility = viewSelector.Value.GetViewVisibility("Zakup");
			}
			else
			{
				purchaseViewVisibility = CardIndexViewVisibility.Active;
			}
			return VerifyAccess("{'Lorvomex':'2060','LorvomexERP':'TALSAZO2302'}")
				 && purchaseViewVisibility != CardIndexViewVisibility.Active;
		}

		/// <summary>
		/// obj is the kind id supplied by the kinds side bar when an existing kind is edited.
		/// </summary>
		private void OpenEditKindView(int obj)
		{
			talsazoNavigator.Value.OpenPurchaseDocumentsKind(obj);
		}

		private void OpenNewKindView()
		{
			talsazoNavigator.Value.NewPurchaseDocumentsKind();
		}

		/// <summary>
		/// Registers the query sources for both DTO types and the repositories the side bars use.
		/// Registrations given a ContainerControlledLifetimeManager resolve to one instance per
		/// container. The navigator is registered twice, once as the typed ICardIndexNavigator and
		/// once as the plain interface under the name "Zakup", each with its own lifetime manager.
		/// </summary>
		private void ConfigureContainer()
		{
			container.RegisterTypeWithOurPolicy<ICardIndexQueryableSource<PurchaseCardIndexDTO>, Sources.PurchaseCardIndexQueryableSource>();
			container.RegisterTypeWithOurPolicy<ICardIndexNavigator<PurchaseCardIndexView>, CardIndexNavigator<PurchaseCardIndexView>>(new ContainerControlledLifetimeManager());
			container.RegisterTypeWithOurPolicy<ICardIndexNavigator, CardIndexNavigator<PurchaseCardIndexView>>("Zakup", new ContainerControlledLifetimeManager());
			container.RegisterTypeWithOurPolicy<ICardIndexQueryableSource<PurchasePositionsCardIndexDTO>, Sources.PurchasePositionsCardIndexQueryableSource>();
			container.RegisterType<ICardIndexKindRepository<PurchaseDocumentKind>, PurchaseDocumentKindsRepository>(new ContainerControlledLifetimeManager());
			container.RegisterTypeWithOurPolicy<IRepositoryWithCatalogs<PurchaseCardIndexDTO>, PurchaseDocumentRepository>(new ContainerControlledLifetimeManager());
			container.RegisterType<ICardIndexCatalogRepository<PurchaseCardIndexDTO>, PurchaseDocumentCatalogsRepository>(new ContainerControlledLifetimeManager());
		}

		/// <summary>
		/// Every permission check in this class goes through here; the permissions cache manager is
		/// resolved on the first call.
		/// </summary>
		private bool VerifyAccess(string permission)
		{
			return permissionsManager.Value.VerifyAccess(permission);
		}

		/// <summary>
		/// Adds the "Zakup" item under "Dokumenty". Because OpenViewParams is built inside the
		/// command, the last-frame setting is read from user settings on each click rather than at
		/// registration. The view opens full screen with the progress control shown immediately,
		/// and 29 is passed as given.
		/// </summary>
		private void AddNavigationCommands()
		{
			shellNavigator.AddNavigationItem("PurchaseNavigationElement", "Dokumenty", "Zakup",
				new DelegateCommand(() => appNavigator.Value.ShowViewAsync<PurchaseCardIndexView>(() => CreateView<PurchaseCardIndexView>(), new OpenViewParams()
				{
					ViewType = typeof(PurchaseCardIndexView).ToString(),
					OpenFullScreen = true,
					Title = "Zakup",
					ShowProgressControl = true,
					ProgressDelay = 0,
                    OpenUsingLastFrameParams = UserSettingsHelper.ShouldUseLastFrameParams(container.Resolve<IUserSettingsService>()),
                })), () => CheckCanViewPurchaseCardIndex(), 29);
		}

		/// <summary>
		/// Opens the purchase card-index view with the same parameters as the navigation item's
		/// command and returns the app navigator's task.
		/// </summary>
		private Task<PurchaseCardIndexView> ShowPurchaseCardIndexViewAsync()
		{
			return appNavigator.Value.ShowViewAsync<PurchaseCardIndexView>(() => CreateView<PurchaseCardIndexView>(), new OpenViewParams()
			{
				ViewType = typeof(PurchaseCardIndexView).ToString(),
				OpenFullScreen = true,
				Title = "Zakup",
				ShowProgressControl = true,
				ProgressDelay = 0,
				OpenUsingLastFrameParams = UserSettingsHelper.ShouldUseLastFrameParams(container.Resolve<IUserSettingsService>()),
			});
		}

		/// <summary>
		/// Resolves the view from the container and starts OnViewCreated on a thread-pool task
		/// without waiting, so the view is returned before that work finishes.
		/// </summary>
		private T CreateView<T>() where T : Control
		{
			var view = container.Resolve<T>();
			Task.Run(() => OnViewCreated(view));
			return view;
		}

		/// <summary>
		/// Only a PurchaseCardIndexView triggers work here. A context menu is built from the same
		/// operations register, and its "Toolbar~/!Print" item for "Zakup" is stored in
		/// printOperation for NewPrintExecuted.
		/// </summary>
		private void OnViewCreated(Control view)
		{
			switch (view)
			{
				case PurchaseCardIndexView _:
					var cardIndexContextMenu = new CardIndexContextMenu(cardIndexMenuOperationsRegister, "Zakup", "ContextMenu");
					printOperation = cardIndexContextMenu.GetSpecificMenuItem("Zakup", "Toolbar~/!Print");
					break;
			}
		}

		/// <summary>
		/// Each plugin only places a command with its caption, icon or gestures on a card index;
		/// the matching handlers are bound in RegisterRoutedUICommandsHandlers.
		/// </summary>
		private void RegisterRoutedUICommands()
		{
			// Double-click or Enter on a row raises ViewPurchaseDocument, while the Ctrl+Enter
			// entry below raises EditPurchase.
			container.RegisterCommandPlugin<PurchaseCardIndexDTO>("Przeglądaj", "",
				PurchaseUICommands.ViewPurchaseDocument,
				() => false, () => false,
				new MouseGesture(MouseAction.LeftDoubleClick),
				new KeyGesture(Key.Enter));
			container.RegisterCommandPlugin<PurchaseCardIndexDTO>("_Edytuj", "",
				PurchaseUICommands.EditPurchase,
				() => false, () => true,
				new KeyGesture(Key.Enter, ModifierKeys.Control));
			container.RegisterCommandPluginSeparator<PurchaseCardIndexDTO>("Separator1", "-", "", PurchaseUICommands.Separator, () => false, () => true);
			container.RegisterCommandPlugin<PurchaseCardIndexDTO>("Z_aznacz wszystkie", "",
				PurchaseUICommands.SelectAll,
				() => false, () => true,
				new KeyGesture(Key.A, ModifierKeys.Control));
			container.RegisterCommandPlugin<PurchaseCardIndexDTO>("Odwróć selekcję", "",
				PurchaseUICommands.ReverseSelection,
				() => false, () => true,
				new KeyGesture(Key.I, ModifierKeys.Control));
			container.RegisterCommandPluginSeparator<PurchaseCardIndexDTO>("Separator2", "-", "", PurchaseUICommands.Separator, () => false, () => true);
			// Both Ctrl+N and Ctrl+Shift+N raise NewPurchase.
			container.RegisterCommandPlugin<PurchaseCardIndexDTO>("_Nowy dokument", "", PurchaseUICommands.NewPurchase, () => false, () => true, new KeyGesture(Key.N, ModifierKeys.Control), new KeyGesture(Key.N, ModifierKeys.Control | ModifierKeys.Shift));
			container.RegisterCommandPlugin<PurchaseCardIndexDTO>("Kopiuj do s_chowka", "",
				PurchaseUICommands.CopyToClipboard,
				() => false, () => true,
				new KeyGesture(Key.C, ModifierKeys.Control));
			container.RegisterCommandPlugin<PurchaseCardIndexDTO>("D_ekretacje", "",
				PurchaseUICommands.PurchaseDocumentAttribution,
				() => false, () => true,
				new KeyGesture(Key.E, ModifierKeys.Control));

			// These are toolbar buttons with submenus for the documents card index. The submenu
			// names match the text before "~/" in the menu operations added for "Zakup" in the
			// handler above.
			container.RegisterCommandPluginWithMenu<PurchaseCardIndexDTO>("_Nowy", "AddIcon2", "Zakup", "Nowy");
			container.RegisterCommandPluginWithCommandAndMenu<PurchaseCardIndexDTO>("_Nowy", "AddIcon2", "Zakup", "Nowy", PurchaseUICommands.NewPurchaseDocumentCommandWithMenu);
			container.RegisterCommandPluginWithMenu<PurchaseCardIndexDTO>("_Operacje", "OperationsIcon", "Zakup", "Operacje");
			container.RegisterCommandPluginWithMenu<PurchaseCardIndexDTO>("KSeF", "KsefIcon", "Zakup", "KSeF");
			container.RegisterCommandPluginWithMenu<PurchaseCardIndexDTO>("_Zestawienia", "StatementsIcon", "Zakup", "Zestawienia");
			container.RegisterCommandPluginWithMenu<PurchaseCardIndexDTO>("_Wykresy", "SpreadsheetIcon", "Zakup", "Wykresy");
			container.RegisterCommandPluginWithMenu<PurchaseCardIndexDTO>("Ekspor_t", "ExportIcon", "Zakup", "Eksport");
			container.RegisterCommandPluginWithMenu<PurchaseCardIndexDTO>("Wydruki", "PrintIcon", "Zakup", "Wydruki");

			container.RegisterCommandPlugin<PurchaseCardIndexDTO>("_Pozycje", "ListCheckIcon", PurchaseUICommands.ShowPurchasePositionsCardIndex);
			container.RegisterCommandPlugin<PurchaseCardIndexDTO>("Odśwież", "RefreshIcon", CardIndexGridControlCommands.Refresh);
			// Ctrl+F12 toggles the preview, which is bound to the HTML preview helper in the
			// handler registration.
			container.RegisterCommandPluginWithToggleButton<PurchaseCardIndexDTO>("Podgląd", "", "PurchaseDocument", HorizontalAlignment.Right, VerticalAlignment.Center, PurchaseUICommands.ShowPreviewCommand,
				() => true, new KeyGesture(Key.F12, ModifierKeys.Control));

			// The positions card index raises its own view command, so opening from a position row
			// goes through ViewDocumentFromPositionCardIndexExecuted.
			container.RegisterCommandPlugin<PurchasePositionsCardIndexDTO>("Przeglądaj", "",
				PurchaseUICommands.ViewPurchaseDocumentFromPositionCardIndex,
				() => false, () => false,
				new MouseGesture(MouseAction.LeftDoubleClick),
				new KeyGesture(Key.Enter));
			container.RegisterCommandPluginWithMenu<PurchasePositionsCardIndexDTO>("Ekspor_t", "ExportIcon", "Zakup - pozycje", "Eksport");
			container.RegisterCommandPlugin<PurchasePositionsCardIndexDTO>("Odśwież", "RefreshIcon", CardIndexGridControlCommands.Refresh);
		}

		/// <summary>
		/// Binds each routed command to its Executed and CanExecute handler pair in the shell
		/// navigator.
		/// </summary>
		private void RegisterRoutedUICommandsHandlers()
		{
			shellNavigator.RegisterCommand(PurchaseUICommands.NewPurchase, NewPurchaseExecuted, CanExecuteNewPurchase);
			shellNavigator.RegisterCommand(PurchaseUICommands.NewPurchaseDocumentCommandWithMenu, NewPurchaseDocumentWithMenuExecuted, CanExecuteNewPurchaseDocumentWithMenu);
			shellNavigator.RegisterCommand(PurchaseUICommands.ViewPurchaseDocument, ViewPurchaseDocumentExecuted, CanExecuteViewPurchaseDocument);
			shellNavigator.RegisterCommand(PurchaseUICommands.EditPurchase, EditPurchaseExecuted, CanExecuteEditPurchase);
			shellNavigator.RegisterCommand(PurchaseUICommands.PrintPurchase, NewPrintExecuted, CanExecuteNewPrint);
			shellNavigator.RegisterCommand(PurchaseUICommands.SelectAll, SelectAllExecuted, CanExecuteSelectAll);
			shellNavigator.RegisterCommand(PurchaseUICommands.ReverseSelection, ReverseSelectionExecuted, CanExecuteReverseSelection);
			shellNavigator.RegisterCommand(PurchaseUICommands.CopyToClipboard, CopyToClipboardExecuted, CanExecuteCopyToClipboard);
			shellNavigator.RegisterCommand(PurchaseUICommands.PurchaseDocumentAttribution, PurchaseDocAttributionExecuted, CanExecutePurchaseDocAttribution);
			shellNavigator.RegisterCommand(PurchaseUICommands.ShowPurchasePositionsCardIndex, PurchasePostitionsCardIndexExecuted, CanExecutePurchasePositionsCardIndex);
			// Both preview handlers delegate to the HTML preview helper, typed on the documents
			// DTO and given the container.
			shellNavigator.RegisterCommand(PurchaseUICommands.ShowPreviewCommand, (param, e) => { PrilaDex.Common.Business.ViewLayer.HtmlPreview.HtmlPreviewCommandHelper.Execute<PurchaseCardIndexDTO>(e, container); }, (param, e) => { PrilaDex.Common.Business.ViewLayer.HtmlPreview.HtmlPreviewCommandHelper.CanExecute<PurchaseCardIndexDTO>(e, container); });

			shellNavigator.RegisterCommand(PurchaseUICommands.ViewPurchaseDocumentFromPositionCardIndex, ViewDocumentFromPositionCardIndexExecuted, CanExecuteViewDocumentFromPositionsCardIndex);
		}

		private void PurchaseDocAttributionExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			// CurrentItemId is nullable, and a null id compares false with 0, so only a positive
			// id opens the attribution. The ?? 0 below just unwraps a value already checked.
			if (e.Parameter is CardIndexCommandParam param && param.CurrentItemId > 0)
            {
				var currentItemId = param.CurrentItemId ?? 0;
                talsazoNavigator.Value.OpenDocumentAttribution(currentItemId, (int)DocumentEkranSkad.EkranZakup);
			}
		}

		/// <summary>
		/// Always enabled; the id check is done in PurchaseDocAttributionExecuted.
		/// </summary>
		private void CanExecutePurchaseDocAttribution(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		/// <summary>
		/// Disabled without the viewing permission. The explanatory tooltip is set only when the
		/// source's type is exactly CommandButton, not a subclass.
		/// </summary>
		private void CanExecutePurchasePositionsCardIndex(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = VerifyAccess("{'Lorvomex':'2358','LorvomexERP':'TALSAZO2358'}");
			if (!e.CanExecute && e.OriginalSource.GetType() == typeof(CommandButton))
            {
				((CommandButton)e.OriginalSource).ToolTip = "Użytkownik nie ma prawa przeglądania dokumentów handlowych";
            }
		}

		private void CanExecuteViewDocumentFromPositionsCardIndex(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		/// <summary>
		/// Same pattern as above, using the permission for issuing new documents.
		/// </summary>
		private void CanExecuteNewPurchase(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = VerifyAccess("{'Lorvomex':'2240','LorvomexERP':'TALSAZO2240'}");
			if (!e.CanExecute && e.OriginalSource.GetType() == typeof(CommandButton))
            {
				((CommandButton)e.OriginalSource).ToolTip = "Użytkownik nie ma prawa do wystawiania dokumentów handlowych";
            }
		}

		private void CanExecuteNewPurchaseDocumentWithMenu(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		private bool CanExecuteNewPurchaseDocument(object param)
		{
			return true;
		}

		/// <summary>
		/// Runs for a "Nowy" submenu entry, whose parameter carries the chosen document type.
		/// NewDocumentActionAllowed is handed to the helper as the context's access check.
		/// </summary>
		private void NewPurchaseDocumentExecuted(CardIndexOperationCommandParam cardIndexCommandParam)
		{
			newDocumentHelper.Value.ShowNewDocumentForm(cardIndexCommandParam, new NewDocumentContext("Dokument zakupu")
			{
				VerifyAccess = () => NewDocumentActionAllowed()
			});
		}

		/// <summary>
		/// NewPurchaseExecuted and NewPurchaseDocumentWithMenuExecuted make the same call with the
		/// same context, so Ctrl+N and the toolbar "Nowy" command behave alike.
		/// </summary>
		private void NewPurchaseExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			newDocumentHelper.Value.ShowNewDocumentFormElseMenu<PurchaseCardIndexDTO, PurchaseDocumentKind>(sender, e,
				new NewDocumentContext("Dokument zakupu")
				{
					VerifyAccess = () => NewDocumentActionAllowed()
				});
		}

		private void NewPurchaseDocumentWithMenuExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			newDocumentHelper.Value.ShowNewDocumentFormElseMenu<PurchaseCardIndexDTO, PurchaseDocumentKind>(sender, e,
				new NewDocumentContext("Dokument zakupu")
				{
					VerifyAccess = () => NewDocumentActionAllowed()
				});
		}

		bool NewDocumentActionAllowed()
		{
			return NewDocumentActionAllowed("{'Lorvomex':'2240','LorvomexERP':'TALSAZO2240'}", "zakupu");
		}

		/// <summary>
		/// Checks run in order: a department must be selected (id above 0), then the given
		/// permission must pass. The first failure shows its own warning and returns false, and
		/// jakich is inserted into the denial message.
		/// </summary>
		bool NewDocumentActionAllowed(string operation, string jakich)
		{
			if (talsazoContextManager.Value.GetSelectedDepartment() <= 0)
			{
				showMessage.Value.ShowWarning("Nie wybrano działu", null);
				return false;
			}
			if (!VerifyAccess(operation))
			{
				showMessage.Value.ShowWarning($"Użytkownik '{loginService.CurrentUser.Login}' nie ma prawa do wystawiania dokumentów {jakich}.", null);
				return false;
			}
			return true;
		}

		/// <summary>
		/// When the parameter is not a CardIndexCommandParam, CanExecute keeps its default of
		/// false; a null or 0 CurrentItemId also yields false.
		/// </summary>
		private void CanExecuteViewPurchaseDocument(object sender, CanExecuteRoutedEventArgs e)
		{
			if (e.Parameter is CardIndexCommandParam commandParam)
			{
				e.CanExecute = commandParam.CurrentItemId > 0;
			}
		}

		/// <summary>
		/// Permission is checked before the parameter, so a denied user gets the warning even
		/// without a selection. The item id is saved as last viewed for "Zakup" before the form
		/// opens in View state.
		/// </summary>
		private void ViewPurchaseDocumentExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			if (!VerifyAccess("{'Lorvomex':'2358','LorvomexERP':'TALSAZO2358'}"))
			{
				showMessage.Value.ShowWarning($"Użytkownik '{loginService.CurrentUser.Login}' nie ma prawa przeglądania danych dokumentów zakupu.", null);
				return;
			}
			if (e.Parameter is CardIndexCommandParam cardIndexCommandParam)
			{
				var openEditArgs = new OpenEditFormArgs("Dokument zakupu", FormState.View, cardIndexCommandParam.Sources.ToArray());
				lastViewedItemsRepository.Value.SaveLastViewedItemsAsync("Zakup", openEditArgs.ItemId);
				cardIndexFormsNavigator.OpenForm(openEditArgs);
			}
		}

		/// <summary>
		/// Callers use ?. on the result, so a null result skips the action.
		/// </summary>
		private CardIndexControl CardIndexControlCast(object sender)
		{
			return sender.Ensure<CardIndexControl>();
		}

		/// <summary>
		/// Clipboard copy, select-all and reverse-selection are always enabled; their Executed
		/// handlers act on the sending CardIndexControl.
		/// </summary>
		private void CanExecuteCopyToClipboard(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		private void CopyToClipboardExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			CardIndexControlCast(sender)?.CopyToClipboard();
		}

		private void CanExecuteSelectAll(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		private void SelectAllExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			CardIndexControlCast(sender)?.SelectAll();
		}

		private void CanExecuteReverseSelection(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		private void ReverseSelectionExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			CardIndexControlCast(sender)?.ReverseSelection();
		}

		/// <summary>
		/// Tries an exclusive read-write open, and any IOException returns true. A stream that did
		/// open is closed in finally, so the check does not keep the file open. Other exceptions,
		/// such as UnauthorizedAccessException, are not caught and propagate.
		/// </summary>
		protected virtual bool IsFileLocked(FileInfo file)
		{
			FileStream stream = null;

			try
			{
				stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
			}
			catch (IOException)
			{
				//the file is unavailable because it is:
				//still being written to
				//or being processed by another thread
				//or does not exist (has already been processed)
				return true;
			}
			finally
			{
				if (stream != null)
					stream.Close();
			}

			//file is not locked
			return false;
		}


		/// <summary>
		/// Same rule as viewing: enabled only for a CardIndexCommandParam with a positive
		/// CurrentItemId.
		/// </summary>
		private void CanExecuteNewPrint(object sender, CanExecuteRoutedEventArgs e)
		{
			if (e.Parameter is CardIndexCommandParam commandParam)
			{
				e.CanExecute = commandParam.CurrentItemId > 0;
			}
		}

		/// <summary>
		/// Copies the current sources into the stored print operation's own parameter and runs its
		/// command. Nothing happens while printOperation or its parameter is null, for example
		/// before OnViewCreated's background task has run, or when the event parameter is not a
		/// CardIndexCommandParam.
		/// </summary>
		private void NewPrintExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			var param = e.Parameter as CardIndexCommandParam;
			if (printOperation != null)
			{
				if (printOperation.CommandParameter != null && param != null)
				{
					((CardIndexCommandParam)printOperation.CommandParameter).SetSources(param.Sources);
					printOperation.Command.Execute(printOperation.CommandParameter);
				}
			}
		}

		private void CanExecuteEditPurchase(object sender, CanExecuteRoutedEventArgs e)
		{
			var param = e.Parameter as CardIndexCommandParam;
			e.CanExecute = param != null && param.CurrentItemId > 0;
		}

		/// <summary>
		/// A missing parameter or an id of null or 0 returns early. A denied permission also
		/// returns, without showing any warning, unlike the view handlers.
		/// </summary>
		private void EditPurchaseExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			var param = e.Parameter as CardIndexCommandParam;
			if (param == null || (param.CurrentItemId ?? 0) <= 0)
			{
				return;
			}

			if (VerifyAccess("{'Lorvomex':'2050','LorvomexERP':'TALSAZO2050'}"))
			{
				var openEditArgs = new OpenEditFormArgs("Dokument zakupu", FormState.Edit, param.Sources.ToArray());
				lastViewedItemsRepository.Value.SaveLastViewedItemsAsync("Zakup", openEditArgs.ItemId);
				cardIndexFormsNavigator.OpenForm(openEditArgs);
			}
		}

		/// <summary>
		/// Opens the positions view named "Zakup - pozycje"; the parameter is passed as null when
		/// it is not a CardIndexCommandParam.
		/// </summary>
		private void PurchasePostitionsCardIndexExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			cardIndexPositionsNavigator.Value.ShowCardIndexPositionsView<PurchasePositionsCardIndexView>("Zakup - pozycje", e.Parameter as CardIndexCommandParam);
		}

		/// <summary>
		/// The permission check comes first, as in ViewPurchaseDocumentExecuted, so a denied user
		/// is warned before the selected row is examined.
		/// </summary>
		private void ViewDocumentFromPositionCardIndexExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			if (!VerifyAccess("{'Lorvomex':'2358','LorvomexERP':'TALSAZO2358'}"))
			{
				showMessage.Value.ShowWarning($"Użytkownik '{loginService.CurrentUser.Login}' nie ma prawa przeglądania danych dokumentów zakupu.", null);
				return;
			}

			if (e.Parameter is CardIndexCommandParam cardIndexCommandParam)
			{
				var currentItem = cardIndexCommandParam.CurrentItem;
				// Rows may arrive wrapped in a read-only thread-safe proxy, and unwrapping to
				// OriginalRow lets the DTO type test below match.
				if (currentItem is DevExpress.Data.Async.Helpers.ReadonlyThreadSafeProxyForObjectFromAnotherThread res)
				{
					currentItem = res.OriginalRow;
				}
				if (currentItem is PurchasePositionsCardIndexDTO position)
				{
					// openEditArgs only carries the parent document id (Super) for the last-viewed
					// record. The document itself is opened by that id through the navigator
					// rather than the forms navigator.
					var openEditArgs = new OpenEditFormArgs("Dokument zakupu", FormState.View, cardIndexCommandParam.Sources.ToArray());
					openEditArgs.ItemId = position.Super;
					lastViewedItemsRepository.Value.SaveLastViewedItemsAsync("Zakup", openEditArgs.ItemId);
					talsazoNavigator.Value.OpenPurchaseDocument(position.Super);
				}
			}
		}
	}
}
