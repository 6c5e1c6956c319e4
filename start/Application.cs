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
      types.Add(typeof(Contacts.ApplicationLayer.ContactsModule));
      return types;
    }

    partial void StartApplication()
    {
      Container = new UnityContainer();
      Container.RegisterInstance(Container);
      Container.RegisterInstance<IEventAggregator>(new EventAggregator());
      RegisterContactsPlatform();
      ModuleManager = new ModuleManager(Container, ApplicationModuleTypes());
      ModuleManager.Run();
      foreach (var module in ModuleManager.Modules)
      {
        Print("Moduł " + ModuleManager.GetModuleName(module.GetType()) + " załadowany.");
      }
    }

    partial void RegisterContactsPlatform();
  }
}
