/*
 * Configures the H50 product line. The constructor registers a registered-module-to-licence
 * relation provider as a shared instance. OnInitialized registers licence selection, the licence
 * code provider and shared services, and adjusts the add-company configuration. PostInitialize
 * sets the licence properties to "H50" unless another module registered them first, then runs the
 * licensing setup outside OLE automation mode; RegisterLicence runs the same setup on demand. The
 * setup has two parts: one that repeats on every call and one that the registered_ flag limits to
 * a single run.
 */
namespace PrilaDex.Forte.HM.Module;

using System;
using Common.Interfaces;
using Common.Interfaces.Attributes;
using OnlineLicencing.Interfaces;
using Prism.Ioc;
using Prism.Modularity;
using Unity;
using Unity.Lifetime;

[Module(ModuleName = "50cModule")]
[Priority(50)]
public class Sage50cModule : IModule,
                             IDeinitializableModule,
                             IPostInitializableModule,
                             ILicenceRegisteringModule
{
  private readonly IUnityContainer container;
  private readonly ILicencesAdminApp licencesAdminApp;
  private readonly App.Interfaces.IShellNavigator shellNavigator;
  private readonly IRuntimeContext runtimeContext;
  private readonly IRegisteredModulesProvider registeredModulesProvider;
  private bool registered_;

  public Sage50cModule(IUnityContainer container,
                       IModulesContainer modulesContainer,
                       App.Interfaces.IShellNavigator shellNavigator,
                       ILicencesAdminApp licencesAdminApp,
                       IRuntimeContext runtimeContext,
                       IRegisteredModulesProvider registeredModulesProvider)
  {
    this.container = container;
    this.shellNavigator = shellNavigator;
    this.licencesAdminApp = licencesAdminApp;
    this.runtimeContext = runtimeContext;
    this.registeredModulesProvider = registeredModulesProvider;
    modulesContainer.Register(this);

    // Registered in the constructor, so it is in the container before OnInitialized runs.
    container.RegisterType<IRegisteredModuleToLicenceRelationProvider, Sage50cRegisteredModuleToLicenceRelationProvider>(
      new ContainerControlledLifetimeManager());
  }

  public void Deinitialize()
  {
  }

  public void OnInitialized(IContainerProvider containerProvider)
  {
    using (new Common.Application.ModuleInitializeScope(this))
    {
      container.RegisterType<IPredefinedLicenceSelector, Sage50cPredefinedLicenceSelector>(new ContainerControlledLifetimeManager());
      // Creating this provider resolves IModuleLicenceProperties, which is registered in
      // PostInitialize, so it cannot be resolved successfully before that.
      container.RegisterType<Handel.Interfaces.IModuleLicenceCodeProvider, HMModuleLicenceCodeProvider>(new ContainerControlledLifetimeManager());
      // In OLE automation light mode the add-company configuration is left as is. Otherwise the
      // COM operation is removed from the available operations and the licensed-company option is
      // hidden.
      if (!runtimeContext.IsOleAutomationLightMode)
      {
        var addCompanyConfiguration = container.Resolve<Administration.Interfaces.IAddCompanyConfiguration>();
        addCompanyConfiguration.AddCompanyAvailableOperations.Remove(Administration.Interfaces.OperationType.COM);
        addCompanyConfiguration.CompanyLicencedOptionVisible = false;
      }

      container.RegisterType<Common.Business.Interfaces.RemoteAssist.IRemoteAssistProvider, Common.Business.Infrastructure.RemoteAssist.RemoteAssistProvider>(new ContainerControlledLifetimeManager());
      container.RegisterType<Common.Interfaces.IFilesService, Common.Tools.FilesService>(new ContainerControlledLifetimeManager());

    }
  }

  public void PostInitialize()
  {
    // Enum.GetName yields "H50", the same value as Sage50cConstants.ModuleLicenseCode. If the
    // properties are already registered, for example by HMModule with "TALSAZO", that value stays.
    if (!Common.Application.CommonRegistration.ThreadSafeIsRegistered<IModuleLicenceProperties>(container))
    {
      var moduleLicenceProperties = new ModuleLicenceProperties(Enum.GetName(typeof(ModuleProductLine),
        ModuleProductLine.H50));
      container.RegisterInstance<IModuleLicenceProperties>(moduleLicenceProperties);
    }

    if (!runtimeContext.IsOleAutomationMode)
    {
      RegisterLicenceUse();
    }
  }

  public void RegisterLicence()
  {
    RegisterLicenceUse();
  }

  private void RegisterLicenceUse()
  {
    // This block is not guarded by registered_. On every call it resolves a setuper, subscribes
    // its event handlers and registers the fixed relations, with "H50" as the licence code
    // argument.
    if (Lorvomex.Common.Application.FTemporaryOnlineLicencing.Settings.Online)
    {
      var onlineLicSetuper = container.Resolve<OnlineLicencingSetuper>();
      onlineLicSetuper.RegisterPerrmissionDocumentTypes();
      onlineLicSetuper.SetupOnlineLicencing(Constants.ModuleCode, Sage50cConstants.ModuleLicenseCode);
    }

    // Everything below runs at most once per module instance. registered_ is set even when online
    // licensing is off, so a later call skips this part.
    if (registered_)
    {
      return;
    }

    registered_ = true;
    if (Lorvomex.Common.Application.FTemporaryOnlineLicencing.Settings.Online)
    {
      var onlineLicenceSetuper = container.Resolve<OnlineLicencingSetuper>();
      onlineLicenceSetuper.RegisterPerrmissionDocumentTypes();
      onlineLicenceSetuper.RegisterOleModuleUse();
      if (!licencesAdminApp.IsAdministrationApp)
      {
        onlineLicenceSetuper.RegisterLicenceUse();
      }

      // Here the licence code argument comes from the registered properties instead of the
      // constant, so it differs from the first block when another module registered those
      // properties.
      var moduleLicenceProperties = container.Resolve<IModuleLicenceProperties>();
      onlineLicenceSetuper.SetupOnlineLicencing(Constants.ModuleCode, moduleLicenceProperties.ModuleLicenceCode);
    }
  }

  /// <summary>
  /// This module makes its registrations in the constructor and OnInitialized instead.
  /// </summary>
  public void RegisterTypes(IContainerRegistry containerRegistry)
  {
  }
}
