/*
 * Registers licence properties for the TALSAZO product line unless some are already registered,
 * and registers container-wide remote-assist and file services. Outside OLE automation mode it
 * then sets up online licensing through OnlineLicencingSetuper. RegisterLicence triggers the same
 * licensing setup on demand, and the registered_ flag limits that setup to one run per module
 * instance. RegisterTypes maps the licence code provider, which reads IModuleLicenceProperties
 * when it is created.
 */
namespace PrilaDex.Forte.HM.Module;

using System;
using Common.Application;
using Common.Business.Infrastructure.RemoteAssist;
using Common.Business.Interfaces.RemoteAssist;
using Common.Interfaces;
using Handel.Interfaces;
using OnlineLicencing.Interfaces;
using Prism.Ioc;
using Prism.Modularity;
using Unity;
using Unity.Lifetime;

[Module(ModuleName = "HMModule")]
[ModuleDependency("OnlineLicencingSQLModule")]
public class HMModule : IModule,
                        IDeinitializableModule,
                        IPostInitializableModule,
                        ILicenceRegisteringModule
{
  private readonly IUnityContainer container;
  private readonly ILicencesAdminApp licencesAdminApp;
  private readonly IRuntimeContext runtimeContext;
  private readonly IRegisteredModulesProvider registeredModulesProvider;
  private bool registered_;

  public HMModule(IUnityContainer container,
                  IModulesContainer modulesContainer,
                  ILicencesAdminApp licencesAdminApp,
                  IRuntimeContext runtimeContext,
                  IRegisteredModulesProvider registeredModulesProvider)
  {
    this.runtimeContext = runtimeContext;
    this.licencesAdminApp = licencesAdminApp;
    this.container = container;
    this.registeredModulesProvider = registeredModulesProvider;
    // The module adds itself to the modules container as soon as it is constructed.
    modulesContainer.Register(this);
  }

  public void Deinitialize()
  {
  }

  public void OnInitialized(IContainerProvider containerProvider)
  {
  }

  public void PostInitialize()
  {
    // The first module to reach this point sets the licence properties, and a value registered
    // earlier by another module is kept. Here Enum.GetName(typeof(ModuleProductLine),
    // ModuleProductLine.TALSAZO) yields "TALSAZO".
    if (!CommonRegistration.ThreadSafeIsRegistered<IModuleLicenceProperties>(container))
    {
      var moduleLicenceProperties =
        new ModuleLicenceProperties(Enum.GetName(typeof(ModuleProductLine), ModuleProductLine.TALSAZO));
      container.RegisterInstance<IModuleLicenceProperties>(moduleLicenceProperties);
    }

    // ContainerControlledLifetimeManager makes each of these services a single shared instance for
    // the container.
    container.RegisterType<IRemoteAssistProvider, RemoteAssistProvider>(new ContainerControlledLifetimeManager());
    container.RegisterType<IFilesService, Common.Tools.FilesService>(new ContainerControlledLifetimeManager());
    // In OLE automation mode this step is skipped, and licensing is set up only if RegisterLicence
    // is called.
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
    // registered_ is set before the online check, so any later call does nothing, even when online
    // licensing was off the first time.
    if (!registered_)
    {
      registered_ = true;
      if (Lorvomex.Common.Application.FTemporaryOnlineLicencing.Settings.Online)
      {
        // Handlers and the API module entries are registered first. The main licence use is
        // skipped inside the administration app. SetupOnlineLicencing receives ModuleCode as both
        // the module code and the licence code argument.
        var onlineLicenceSetuper = container.Resolve<OnlineLicencingSetuper>();
        onlineLicenceSetuper.RegisterPerrmissionDocumentTypes();
        onlineLicenceSetuper.RegisterOleModuleUse();
        if (!licencesAdminApp.IsAdministrationApp)
        {
          onlineLicenceSetuper.RegisterLicenceUse();
        }

        onlineLicenceSetuper.SetupOnlineLicencing(Constants.ModuleCode, Constants.ModuleCode);
      }
    }
  }

  public void RegisterTypes(IContainerRegistry containerRegistry)
  {
    // HMModuleLicenceCodeProvider resolves IModuleLicenceProperties in its constructor, so
    // resolving the provider before those properties are registered fails in Unity.
    containerRegistry.RegisterSingleton<IModuleLicenceCodeProvider, HMModuleLicenceCodeProvider>();
  }
}
