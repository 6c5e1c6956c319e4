namespace Forte.Start
{
  using System;
  using System.Collections.Generic;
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
      types.Add(typeof(PrilaDex.Forte.Purchase.Module.PurchaseModule));
      return types;
    }

    partial void StartApplication()
    {
      Container = new UnityContainer();
      Container.RegisterInstance(Container);
      Container.RegisterInstance<IEventAggregator>(new EventAggregator());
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
    }
  }
}
