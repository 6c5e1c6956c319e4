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

  public partial class CardIndexFiltersSideBar<T> : ICardIndexPlugin<T>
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

    public static IUnityContainer RegisterFiltersSideBar<T>(this IUnityContainer container, bool expanded = false)
    {
      return container.RegisterInstance<ICardIndexPlugin<T>>("FiltersSideBar", new CardIndexFiltersSideBar<T> { Expanded = expanded });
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
