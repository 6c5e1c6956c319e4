/*
 * Sets up the application side: a Unity container that registers itself and an event aggregator,
 * then the platform, cloud, contacts and purchase services, and finally a Prism ModuleManager
 * built from module types chosen by product line. After the modules run, it prints each loaded
 * module along with any exception recorded in InitializationErrors, then post-initializes the
 * modules.
 */
namespace Forte.Start
{
  using System;
  using System.Collections.Generic;
  using PrilaDex.Forte.HM.Module;
  using Prism.Events;
  using Prism.Modularity;
  using Unity;

  /// <summary>Strona aplikacji: kontener Unity i menedżer modułów Prism, jak w powłoce Forte.</summary>
  public partial class Shell
  {
    public IUnityContainer Container { get; private set; }

    public ModuleManager ModuleManager { get; private set; }

    /// <summary>Moduły aplikacji ładowane przy starcie, wg linii produktu.</summary>
    public List<Type> ApplicationModuleTypes()
    {
      var types = new List<Type>();
      // The product line is compared ignoring case; any other value adds no product module, only
      // the four shared ones below.
      if (string.Equals(Settings.ProductLine, "TALSAZO", StringComparison.OrdinalIgnoreCase))
      {
        types.Add(typeof(HMModule));
      }
      else if (string.Equals(Settings.ProductLine, "H50", StringComparison.OrdinalIgnoreCase))
      {
        types.Add(typeof(Sage50cModule));
      }

      types.Add(typeof(Lorvomex.Business.Cloud.Module.BusinessCloudModule));
      types.Add(typeof(Lorvomex.Business.Cloud.Module.BusinessSodCloudModule));
      types.Add(typeof(Contacts.ApplicationLayer.ContactsModule));
      types.Add(typeof(PrilaDex.Forte.Purchase.Module.PurchaseModule));
      return types;
    }

    partial void StartApplication()
    {
      Container = new UnityContainer();
      // The container registers itself so that modules can resolve it.
      Container.RegisterInstance(Container);
      Container.RegisterInstance<IEventAggregator>(new EventAggregator());
      // Every service is registered before the ModuleManager is created, so it is already in the
      // container when the modules are built.
      RegisterPlatformServices();
      StartCloud();
      RegisterContactsPlatform();
      RegisterPurchasePlatform();
      ModuleManager = new ModuleManager(Container, ApplicationModuleTypes());
      ModuleManager.Run();
      foreach (var module in ModuleManager.Modules)
      {
        Print("Moduł " + ModuleManager.GetModuleName(module.GetType()) + " załadowany.");
        if (ModuleManager.InitializationErrors.TryGetValue(module, out var error))
        {
          Print("  OnInitialized przerwane: " + error.GetType().Name + ": " + error.Message);
        }
      }

      PostInitializeModules();
    }

    partial void RegisterContactsPlatform();
  }
}
