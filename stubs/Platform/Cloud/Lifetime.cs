// Stand-in for the Forte platform's lifetime mediator (PrilaDex.Common.Application.LifetimeManagement): instances
// registered "with our policy" (see RegisterTypeWithOurPolicy) live until a mediator unloads them, after which the
// container builds them anew (e.g. per-user caches, dropped on log-off).
namespace PrilaDex.Common.Interfaces.Lifetime
{
  using System.Collections.Generic;
  using Unity.Lifetime;

  /// <summary>Czasy życia, którymi steruje platforma (jeden zbiór na kontener).</summary>
  public partial class ControlledLifetimes
  {
    public List<LifetimeManager> Managers { get; } = new List<LifetimeManager>();
  }
}

namespace PrilaDex.Common.Application.LifetimeManagement
{
  using PrilaDex.Common.Interfaces.Lifetime;
  using Unity;
  using Unity.Lifetime;

  public abstract partial class LifetimeControlMediator
  {
    /// <summary>Kontener, z którego mediator został zbudowany.</summary>
    [Dependency]
    public IUnityContainer Container { get; set; }

    public static void Control(IUnityContainer container, LifetimeManager lifetimeManager)
    {
      if (!container.IsRegistered<ControlledLifetimes>())
      {
        container.RegisterInstance(new ControlledLifetimes());
      }

      container.Resolve<ControlledLifetimes>().Managers.Add(lifetimeManager);
    }

    protected void UnloadCurrentInstances()
    {
      if (Container == null || !Container.IsRegistered<ControlledLifetimes>())
      {
        return;
      }

      foreach (var manager in Container.Resolve<ControlledLifetimes>().Managers)
      {
        manager.RemoveValue();
      }
    }
  }
}
