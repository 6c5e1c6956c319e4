// Stand-in for the Forte platform's module container (PrilaDex.Common.Interfaces.IModulesContainer,
// IPostInitializableModule): the modules register themselves, and the host post-initializes them all once loaded.
namespace PrilaDex.Common.Interfaces
{
  using System.Collections.Generic;
  using System.Linq;

  public partial interface IModulesContainer
  {
    void Register(object module);
  }

  public partial interface IPostInitializableModule
  {
    void PostInitialize();
  }

  public partial class ModulesContainer : IModulesContainer
  {
    private readonly List<object> modules = new List<object>();

    public IReadOnlyList<object> Modules => modules;

    public void Register(object module)
    {
      if (!modules.Contains(module))
      {
        modules.Add(module);
      }
    }

    /// <summary>Wywołuje PostInitialize wszystkich zarejestrowanych modułów, w kolejności rejestracji.</summary>
    public void PostInitialize()
    {
      foreach (var module in modules.OfType<IPostInitializableModule>().ToList())
      {
        module.PostInitialize();
      }
    }
  }
}
