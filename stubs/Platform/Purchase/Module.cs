// Stand-in for the Forte platform's Prism module base (Lorvomex.Common.PrismLayer.PrismBaseModule) and its Unity
// registration helpers (PrilaDex.Common.Module.Helpers): the types, side bars and command plugins the card-index modules
// register, kept in the container's plugin list and the shell's command registry. WPF gestures are kept as plain objects.
namespace Lorvomex.Common.PrismLayer
{
  using Prism.Ioc;
  using Prism.Modularity;
  using Unity;

  public partial class PrismBaseModule : IModule
  {
    public PrismBaseModule(IUnityContainer container)
    {
      Container = container;
    }

    protected IUnityContainer Container { get; }

    public virtual void RegisterTypes(IContainerRegistry containerRegistry)
    {
    }

    public virtual void OnInitialized(IContainerProvider containerProvider)
    {
    }
  }
}

namespace PrilaDex.Common.Application
{
  using Unity;
  using Unity.Lifetime;

  public static partial class OurPolicyRegistration
  {
    public static IUnityContainer RegisterTypeWithOurPolicy<TFrom, TTo>(this IUnityContainer container) where TTo : TFrom
    {
      return container.RegisterType<TFrom, TTo>();
    }

    public static IUnityContainer RegisterTypeWithOurPolicy<TFrom, TTo>(this IUnityContainer container, ITypeLifetimeManager lifetimeManager)
      where TTo : TFrom
    {
      return container.RegisterType<TFrom, TTo>(lifetimeManager);
    }

    public static IUnityContainer RegisterTypeWithOurPolicy<TFrom, TTo>(this IUnityContainer container, string name,
      ITypeLifetimeManager lifetimeManager) where TTo : TFrom
    {
      return container.RegisterType<TFrom, TTo>(name, lifetimeManager);
    }
  }
}

namespace PrilaDex.Common.Module.Helpers
{
  using System;
  using System.Collections.Generic;
  using System.Windows;
  using System.Windows.Input;
  using PrilaDex.App.Interfaces;
  using PrilaDex.Common.Interfaces.CardIndex;
  using Unity;

  /// <summary>Wtyczka kartoteki (panel boczny albo przycisk polecenia) zarejestrowana dla typu wiersza.</summary>
  public partial class CardIndexPlugin
  {
    public Type RowType { get; set; }

    public string Kind { get; set; }

    public string Caption { get; set; }

    public string Menu { get; set; }

    public ICommand Command { get; set; }

    public Func<bool> IsHidden { get; set; }

    public Func<bool> IsVisible { get; set; }

    public object[] Gestures { get; set; }
  }

  public partial class CardIndexPlugins
  {
    public List<CardIndexPlugin> Plugins { get; } = new List<CardIndexPlugin>();
  }

  public static partial class ContainerRegistrationHelpers
  {
    public static void RegisterFiltersSideBar<T>(this IUnityContainer container)
    {
      AddPlugin<T>(container, "Filtry", "Filtry", null, null);
    }

    /// <summary>Panel rodzajów: nowy rodzaj i edycja rodzaju wolno tylko z prawem zapisu rodzajów.</summary>
    public static void RegisterKindsSideBar<T, TKind>(this IUnityContainer container, Func<bool> canSave, Action openNewKind,
      Action<int> openEditKind, Func<bool> canSet, string code)
    {
      AddPlugin<T>(container, "Rodzaje", code, null, null).IsVisible = canSet;
      var commands = container.Resolve<CommandRegistry>();
      commands.Add(typeof(T).Name + "." + code + ".NowyRodzaj", (s, p) => canSave(), (s, p) => openNewKind());
      commands.Add(typeof(T).Name + "." + code + ".EdytujRodzaj", (s, p) => canSave(), (s, p) => openEditKind((p as CardIndexCommandParam)?.CurrentItemId ?? 0));
    }

    /// <summary>Panel katalogów: otwarcie katalogu w nowym oknie wolno tylko z prawem zapisu katalogów.</summary>
    public static void RegisterCatalogsSideBar<T>(this IUnityContainer container, Func<bool> canSave, Func<bool> canSet,
      Action<string> newWindow, string code)
    {
      AddPlugin<T>(container, "Katalogi", code, null, null).IsVisible = canSet;
      container.Resolve<CommandRegistry>().Add(typeof(T).Name + "." + code + ".NoweOkno", (s, p) => canSave(),
        (s, p) => newWindow((p as CardIndexCommandParam)?.CurrentItem as string));
    }

    public static void RegisterCommandPlugin<T>(this IUnityContainer container, string caption, string icon, ICommand command)
    {
      AddPlugin<T>(container, "Polecenie", caption, null, command);
    }

    public static void RegisterCommandPlugin<T>(this IUnityContainer container, string caption, string icon, ICommand command,
      Func<bool> isHidden, Func<bool> isVisible, params InputGesture[] gestures)
    {
      var plugin = AddPlugin<T>(container, "Polecenie", caption, null, command);
      plugin.IsHidden = isHidden;
      plugin.IsVisible = isVisible;
      plugin.Gestures = gestures;
    }

    public static void RegisterCommandPluginSeparator<T>(this IUnityContainer container, string name, string caption, string icon,
      ICommand command, Func<bool> isHidden, Func<bool> isVisible)
    {
      var plugin = AddPlugin<T>(container, "Separator", name, null, command);
      plugin.IsHidden = isHidden;
      plugin.IsVisible = isVisible;
    }

    public static void RegisterCommandPluginWithMenu<T>(this IUnityContainer container, string caption, string icon,
      string cardIndexName, string menu)
    {
      AddPlugin<T>(container, "Menu", caption, cardIndexName + "/" + menu, null);
    }

    public static void RegisterCommandPluginWithCommandAndMenu<T>(this IUnityContainer container, string caption, string icon,
      string cardIndexName, string menu, ICommand command)
    {
      AddPlugin<T>(container, "Menu", caption, cardIndexName + "/" + menu, command);
    }

    public static void RegisterCommandPluginWithToggleButton<T>(this IUnityContainer container, string caption, string icon,
      string name, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment, ICommand command,
      Func<bool> isVisible, params InputGesture[] gestures)
    {
      var plugin = AddPlugin<T>(container, "Przełącznik", caption, name, command);
      plugin.IsVisible = isVisible;
      plugin.Gestures = gestures;
    }

    private static CardIndexPlugin AddPlugin<T>(IUnityContainer container, string kind, string caption, string menu, ICommand command)
    {
      if (!container.IsRegistered<CardIndexPlugins>())
      {
        container.RegisterInstance(new CardIndexPlugins());
      }

      var plugin = new CardIndexPlugin { RowType = typeof(T), Kind = kind, Caption = caption, Menu = menu, Command = command };
      container.Resolve<CardIndexPlugins>().Plugins.Add(plugin);
      return plugin;
    }
  }
}
