// Stand-in for Prism.Core's container abstraction (Prism.Ioc) over the Unity container.
namespace Prism.Ioc
{
  using System;
  using Unity;
  using Unity.Lifetime;

  public interface IContainerProvider
  {
    object Resolve(Type type);

    T Resolve<T>();
  }

  public interface IContainerRegistry
  {
    IContainerRegistry RegisterInstance<T>(T instance);

    IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom;

    IContainerRegistry RegisterSingleton<T>();

    IContainerRegistry RegisterSingleton<TFrom, TTo>(string name) where TTo : TFrom;

    IContainerRegistry Register<TFrom, TTo>() where TTo : TFrom;

    IContainerRegistry Register<TFrom, TTo>(string name) where TTo : TFrom;

    bool IsRegistered<T>();
  }

  public class UnityContainerExtension : IContainerRegistry, IContainerProvider
  {
    public UnityContainerExtension(IUnityContainer container)
    {
      Instance = container;
    }

    public IUnityContainer Instance { get; }

    public IContainerRegistry RegisterInstance<T>(T instance)
    {
      Instance.RegisterInstance(instance);
      return this;
    }

    public IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom
    {
      Instance.RegisterType<TFrom, TTo>(new ContainerControlledLifetimeManager());
      return this;
    }

    public IContainerRegistry RegisterSingleton<TFrom, TTo>(string name) where TTo : TFrom
    {
      Instance.RegisterType<TFrom, TTo>(name, new ContainerControlledLifetimeManager());
      return this;
    }

    public IContainerRegistry RegisterSingleton<T>()
    {
      Instance.RegisterType<T>(new ContainerControlledLifetimeManager());
      return this;
    }

    public IContainerRegistry Register<TFrom, TTo>() where TTo : TFrom
    {
      Instance.RegisterType<TFrom, TTo>();
      return this;
    }

    public IContainerRegistry Register<TFrom, TTo>(string name) where TTo : TFrom
    {
      Instance.RegisterType<TFrom, TTo>(name);
      return this;
    }

    public bool IsRegistered<T>()
    {
      return Instance.IsRegistered<T>();
    }

    public object Resolve(Type type)
    {
      return Instance.Resolve(type);
    }

    public T Resolve<T>()
    {
      return Instance.Resolve<T>();
    }
  }
}
