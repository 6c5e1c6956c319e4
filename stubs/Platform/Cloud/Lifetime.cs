// Stand-in for the Forte platform's lifetime mediator (PrilaDex.Common.Application.LifetimeManagement): instances
// registered "with our policy" (see RegisterTypeWithOurPolicy) live until a mediator unloads them, after which the
// container builds them anew (e.g. per-user caches, dropped on log-off): each is registered again with a fresh lifetime.
namespace PrilaDex.Common.Interfaces.Lifetime
{
  using System;
  using System.Collections.Generic;
  using Unity.Lifetime;

  /// <summary>Rejestracje, których czasem życia steruje platforma (jeden zbiór na kontener).</summary>
  public partial class ControlledLifetimes
  {
    public List<Tuple<Type, Type, LifetimeManager>> Registrations { get; } = new List<Tuple<Type, Type, LifetimeManager>>();
  }
}

namespace PrilaDex.Common.Application.LifetimeManagement
{
  using System;
  using PrilaDex.Common.Interfaces.Lifetime;
  using Unity;
  using Unity.Lifetime;

  public abstract partial class LifetimeControlMediator
  {
    /// <summary>Kontener, z którego mediator został zbudowany.</summary>
    [Dependency]
    public IUnityContainer Container { get; set; }

    public static void Control(IUnityContainer container, Type from, Type to, LifetimeManager lifetimeManager)
    {
      if (!container.IsRegistered<ControlledLifetimes>())
      {
        container.RegisterInstance(new ControlledLifetimes());
      }

      container.Resolve<ControlledLifetimes>().Registrations.Add(Tuple.Create(from, to, lifetimeManager));
    }

    protected void UnloadCurrentInstances()
    {
      if (Container == null || !Container.IsRegistered<ControlledLifetimes>())
      {
        return;
      }

      var registrations = Container.Resolve<ControlledLifetimes>().Registrations;
      for (var i = 0; i < registrations.Count; i++)
      {
        var (from, to, manager) = registrations[i];
        (manager.GetValue() as IDisposable)?.Dispose();
        var fresh = manager.CreateLifetimePolicy();
        Container.RegisterType(from, to, (ITypeLifetimeManager)fresh);
        registrations[i] = Tuple.Create(from, to, fresh);
      }
    }
  }
}
