// Stand-in for the Forte platform's container helpers for card-index modules (PrilaDex.Common.Module.Helpers):
// registration "with our policy" (lifetimes the platform may unload, see LifetimeControlMediator), side bars and the
// toolbar command plugins of a card index, kept per container for the shell.
namespace PrilaDex.Common.Module.Helpers
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using System.Windows.Input;
  using PrilaDex.App.Interfaces;
  using PrilaDex.Common.Application.LifetimeManagement;
  using PrilaDex.Common.Interfaces.CardIndex;
  using Unity;
  using Unity.Lifetime;

  public partial class CardIndexCommandPlugin
  {
    public Type DtoType { get; set; }

    public string CommandText { get; set; }

    public string IconKey { get; set; }

    public ICommand Command { get; set; }

    public Func<bool> HiddenPredicate { get; set; }

    public Func<bool> VisiblePredicate { get; set; }

    public InputGesture[] Gestures { get; set; }

    /// <summary>Dla przycisku z menu: kartoteka i polecenie nawigacji, których operacje menu pokazuje.</summary>
    public string NavigationSideBarName { get; set; }

    public string NavigationCommandName { get; set; }
  }

  /// <summary>Panel boczny kartoteki (filtry, rodzaje, katalogi): nazwa i kiedy jest widoczny.</summary>
  public partial class CardIndexSideBar<T> : ICardIndexPlugin<T>
  {
    public string Caption { get; set; }

    public Func<bool> IsVisible { get; set; }
  }

  public partial class CardIndexFiltersSideBar<T> : CardIndexSideBar<T>
  {
    public bool Expanded { get; set; }
  }

  public partial class CardIndexCommandPlugins
  {
    public List<CardIndexCommandPlugin> Plugins { get; } = new List<CardIndexCommandPlugin>();

    public static CardIndexCommandPlugins Of(IUnityContainer container)
    {
      if (!container.IsRegistered<CardIndexCommandPlugins>())
      {
        container.RegisterInstance(new CardIndexCommandPlugins());
      }

      return container.Resolve<CardIndexCommandPlugins>();
    }
  }

  public static partial class UnityContainerHelpers
  {
    public static IUnityContainer RegisterTypeWithOurPolicy<TFrom, TTo>(this IUnityContainer container) where TTo : TFrom
    {
      return container.RegisterTypeWithOurPolicy<TFrom, TTo>(new TransientLifetimeManager());
    }

    public static IUnityContainer RegisterTypeWithOurPolicy<TFrom, TTo>(this IUnityContainer container,
      ITypeLifetimeManager lifetimeManager) where TTo : TFrom
    {
      LifetimeControlMediator.Control(container, typeof(TFrom), typeof(TTo), (LifetimeManager)lifetimeManager);
      return container.RegisterType<TFrom, TTo>(lifetimeManager);
    }

    public static IUnityContainer RegisterTypeWithOurPolicy<TFrom, TTo>(this IUnityContainer container, string name,
      ITypeLifetimeManager lifetimeManager) where TTo : TFrom
    {
      return container.RegisterType<TFrom, TTo>(name, lifetimeManager);
    }

    public static IUnityContainer RegisterFiltersSideBar<T>(this IUnityContainer container, bool expanded = false)
    {
      return container.RegisterInstance<ICardIndexPlugin<T>>("FiltersSideBar", new CardIndexFiltersSideBar<T> { Caption = "Filtry", Expanded = expanded });
    }

    /// <summary>Panel rodzajów: nowy rodzaj i edycja rodzaju (polecenia powłoki) wolno tylko z prawem zapisu rodzajów.</summary>
    public static void RegisterKindsSideBar<T, TKind>(this IUnityContainer container, Func<bool> canSave, Action openNewKind,
      Action<int> openEditKind, Func<bool> canSet, string code)
    {
      container.RegisterInstance<ICardIndexPlugin<T>>("KindsSideBar", new CardIndexSideBar<T> { Caption = code, IsVisible = canSet });
      var shellNavigator = container.Resolve<IShellNavigator>();
      shellNavigator.RegisterCommand(new RoutedCommand(typeof(T).Name + "." + code + ".NowyRodzaj", typeof(T)),
        (s, e) => openNewKind(), (s, e) => e.CanExecute = canSave());
      shellNavigator.RegisterCommand(new RoutedCommand(typeof(T).Name + "." + code + ".EdytujRodzaj", typeof(T)),
        (s, e) => openEditKind((e.Parameter as CardIndexCommandParam)?.CurrentItemId ?? 0), (s, e) => e.CanExecute = canSave());
    }

    /// <summary>Panel katalogów: otwarcie katalogu w nowym oknie (polecenie powłoki) wolno tylko z prawem zapisu katalogów.</summary>
    public static void RegisterCatalogsSideBar<T>(this IUnityContainer container, Func<bool> canSave, Func<bool> canSet,
      Action<string> newWindow, string code)
    {
      container.RegisterInstance<ICardIndexPlugin<T>>("CatalogsSideBar", new CardIndexSideBar<T> { Caption = code, IsVisible = canSet });
      container.Resolve<IShellNavigator>().RegisterCommand(new RoutedCommand(typeof(T).Name + "." + code + ".NoweOkno", typeof(T)),
        (s, e) => newWindow((e.Parameter as CardIndexCommandParam)?.CurrentItem as string), (s, e) => e.CanExecute = canSave());
    }

    /// <summary>
    /// Przycisk polecenia w pasku kartoteki. Moduły nazywają parametry na dwa sposoby (commandText / iconKey /
    /// inputGestures albo contextDescription / iconName / gestures): jedna sygnatura przyjmuje oba.
    /// </summary>
    public static void RegisterCommandPlugin<T>(this IUnityContainer container, string contextDescription = null,
      string iconName = null, ICommand command = null, Func<bool> hiddenPredicate = null, Func<bool> visiblePredicate = null,
      InputGesture[] gestures = null, string commandText = null, string iconKey = null, params InputGesture[] inputGestures)
    {
      Add<T>(container, new CardIndexCommandPlugin
      {
        CommandText = commandText ?? contextDescription,
        IconKey = iconKey ?? iconName,
        Command = command,
        HiddenPredicate = hiddenPredicate,
        VisiblePredicate = visiblePredicate,
        Gestures = (gestures ?? new InputGesture[0]).Concat(inputGestures ?? new InputGesture[0]).ToArray()
      });
    }

    /// <summary>Ta sama rejestracja w postaci z gestami na końcu, bez nazw parametrów (moduł zakupu).</summary>
    public static void RegisterCommandPlugin<T>(this IUnityContainer container, string caption, string icon, ICommand command,
      Func<bool> isHidden, Func<bool> isVisible, params InputGesture[] inputGestureList)
    {
      container.RegisterCommandPlugin<T>(contextDescription: caption, iconName: icon, command: command, hiddenPredicate: isHidden,
        visiblePredicate: isVisible, gestures: inputGestureList);
    }

    public static void RegisterCommandPluginSeparator<T>(this IUnityContainer container, string name, string caption, string icon,
      ICommand command, Func<bool> isHidden, Func<bool> isVisible)
    {
      container.RegisterCommandPlugin<T>(contextDescription: caption, iconName: icon, command: command, hiddenPredicate: isHidden,
        visiblePredicate: isVisible);
    }

    /// <summary>Przycisk z menu, który sam też jest poleceniem.</summary>
    public static void RegisterCommandPluginWithCommandAndMenu<T>(this IUnityContainer container, string commandText, string iconKey,
      string navigationSideBarName, string navigationCommandName, ICommand command)
    {
      Add<T>(container, new CardIndexCommandPlugin
      {
        CommandText = commandText,
        IconKey = iconKey,
        Command = command,
        NavigationSideBarName = navigationSideBarName,
        NavigationCommandName = navigationCommandName,
        Gestures = new InputGesture[0]
      });
    }

    public static void RegisterCommandPluginWithMenu<T>(this IUnityContainer container, string commandText, string iconKey,
      string navigationSideBarName, string navigationCommandName)
    {
      Add<T>(container, new CardIndexCommandPlugin
      {
        CommandText = commandText,
        IconKey = iconKey,
        NavigationSideBarName = navigationSideBarName,
        NavigationCommandName = navigationCommandName,
        Gestures = new InputGesture[0]
      });
    }

    public static void RegisterCommandPluginWithToggleButton<T>(this IUnityContainer container, string commandText,
      string caption, string iconKey, HorizontalAlignment commandHorizontalContentAlignment,
      VerticalAlignment commandVerticalContentAlignment, ICommand command, Func<bool> visiblePredicate,
      params InputGesture[] inputGestures)
    {
      Add<T>(container, new CardIndexCommandPlugin
      {
        CommandText = commandText,
        IconKey = iconKey,
        Command = command,
        VisiblePredicate = visiblePredicate,
        Gestures = inputGestures ?? new InputGesture[0]
      });
    }

    private static void Add<T>(IUnityContainer container, CardIndexCommandPlugin plugin)
    {
      plugin.DtoType = typeof(T);
      CardIndexCommandPlugins.Of(container).Plugins.Add(plugin);
    }
  }
}
