// Stand-in for Prism.Core's modularity (Prism.Modularity): the module contract, its attributes and a module manager
// that creates the modules through Unity and runs RegisterTypes / OnInitialized as the Prism shell does.
namespace Prism.Modularity
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using Prism.Ioc;
  using Unity;

  public interface IModule
  {
    void RegisterTypes(IContainerRegistry containerRegistry);

    void OnInitialized(IContainerProvider containerProvider);
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class ModuleAttribute : Attribute
  {
    public string ModuleName { get; set; }

    public bool OnDemand { get; set; }
  }

  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class ModuleDependencyAttribute : Attribute
  {
    public ModuleDependencyAttribute(string moduleName)
    {
      ModuleName = moduleName;
    }

    public string ModuleName { get; }
  }

  /// <summary>Tworzy moduły przez kontener, w kolejności zależności (ModuleDependency), i je inicjalizuje.</summary>
  public class ModuleManager
  {
    private readonly IUnityContainer container;
    private readonly IList<Type> moduleTypes;
    private readonly List<IModule> modules = new List<IModule>();

    public ModuleManager(IUnityContainer container, IEnumerable<Type> moduleTypes)
    {
      this.container = container;
      this.moduleTypes = moduleTypes.ToList();
    }

    public IReadOnlyList<IModule> Modules => modules;

    /// <summary>Moduły, których OnInitialized przerwał wyjątek (np. typ WPF, którego nie ma pod Mono), z tym wyjątkiem.</summary>
    public Dictionary<IModule, Exception> InitializationErrors { get; } = new Dictionary<IModule, Exception>();

    public static string GetModuleName(Type type)
    {
      return type.GetCustomAttribute<ModuleAttribute>()?.ModuleName ?? type.Name;
    }

    public void Run()
    {
      var registry = new UnityContainerExtension(container);
      var known = moduleTypes.Select(GetModuleName).ToList();
      var created = new List<IModule>();
      foreach (var type in moduleTypes.OrderBy(t => t.GetCustomAttributes<ModuleDependencyAttribute>().Count(d => known.Contains(d.ModuleName))))
      {
        var module = (IModule)container.Resolve(type);
        module.RegisterTypes(registry);
        created.Add(module);
      }

      foreach (var module in created)
      {
        try
        {
          module.OnInitialized(registry);
        }
        catch (Exception ex)
        {
          InitializationErrors[module] = ex;
        }

        modules.Add(module);
      }
    }
  }
}
