// Stand-in for the Forte desktop shell's navigation (PrilaDex.App.Interfaces.IShellNavigator / IAppNavigator, OpenViewParams)
// and its command registry: the navigation items and the commands the modules register, kept in memory for the host.
// WPF types stay out of the interfaces and fields (Mono has no WPF and would not load such a type): the routed-command
// registration is an extension method that keeps its handlers as plain delegates.
namespace PrilaDex.App.Interfaces.DTO
{
  public partial class OpenViewParams
  {
    public string ViewType { get; set; }

    public bool OpenFullScreen { get; set; }

    public string Title { get; set; }

    public bool ShowProgressControl { get; set; }

    public int ProgressDelay { get; set; }

    public bool OpenUsingLastFrameParams { get; set; }
  }
}

namespace PrilaDex.App.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading.Tasks;
  using System.Windows.Input;
  using PrilaDex.App.Interfaces.DTO;

  public partial interface IShellNavigator
  {
    void AddNavigationItem(string name, string groupName, string caption, ICommand command, Func<bool> isVisible, int order);
  }

  public partial interface IAppNavigator
  {
    Task<T> ShowViewAsync<T>(Func<T> createView, OpenViewParams openViewParams);
  }

  public partial class NavigationItem
  {
    public string Name { get; set; }

    public string GroupName { get; set; }

    public string Caption { get; set; }

    public ICommand Command { get; set; }

    public Func<bool> IsVisible { get; set; }

    public int Order { get; set; }

    public string Path => GroupName + "/" + Caption;
  }

  /// <summary>Polecenie zarejestrowane w powłoce: nazwa, czy wolno (sender, parametr) i wykonanie.</summary>
  public partial class RegisteredCommand
  {
    public string Name { get; set; }

    public Func<object, object, bool> CanExecute { get; set; }

    public Action<object, object> Execute { get; set; }
  }

  /// <summary>Rejestr poleceń powłoki (polecenia modułów i akcje paneli bocznych kartotek).</summary>
  public partial class CommandRegistry
  {
    public List<RegisteredCommand> Commands { get; } = new List<RegisteredCommand>();

    public void Add(string name, Func<object, object, bool> canExecute, Action<object, object> execute)
    {
      Commands.Add(new RegisteredCommand { Name = name, CanExecute = canExecute, Execute = execute });
    }

    public RegisteredCommand Find(string name)
    {
      return Commands.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
    }
  }

  public partial class ShellNavigator : IShellNavigator
  {
    public ShellNavigator(CommandRegistry commandRegistry)
    {
      CommandRegistry = commandRegistry;
    }

    public CommandRegistry CommandRegistry { get; }

    public List<NavigationItem> NavigationItems { get; } = new List<NavigationItem>();

    public void AddNavigationItem(string name, string groupName, string caption, ICommand command, Func<bool> isVisible, int order)
    {
      NavigationItems.Add(new NavigationItem
      {
        Name = name, GroupName = groupName, Caption = caption, Command = command, IsVisible = isVisible, Order = order
      });
    }

    public NavigationItem FindItem(string path)
    {
      return NavigationItems.FirstOrDefault(i => string.Equals(i.Path, path, StringComparison.OrdinalIgnoreCase));
    }
  }

  public static partial class ShellNavigatorExtensions
  {
    /// <summary>Rejestruje obsługę polecenia routowanego w rejestrze poleceń powłoki (wywołanie z parametrem polecenia).</summary>
    public static void RegisterCommand(this IShellNavigator shellNavigator, RoutedCommand command,
      ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecute)
    {
      ((ShellNavigator)shellNavigator).CommandRegistry.Add(command.Name,
        (sender, parameter) =>
        {
          var e = (CanExecuteRoutedEventArgs)CreateArgs(typeof(CanExecuteRoutedEventArgs), command, sender, parameter);
          canExecute(sender, e);
          return e.CanExecute;
        },
        (sender, parameter) => executed(sender, (ExecutedRoutedEventArgs)CreateArgs(typeof(ExecutedRoutedEventArgs), command, sender, parameter)));
    }

    /// <summary>Argumenty polecenia routowanego, jak je tworzy WPF (konstruktor wewnętrzny), ze źródłem: nadawcą.</summary>
    private static System.Windows.RoutedEventArgs CreateArgs(Type type, ICommand command, object sender, object parameter)
    {
      var e = (System.Windows.RoutedEventArgs)Activator.CreateInstance(type,
        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { command, parameter }, null);
      e.Source = sender;
      return e;
    }
  }
}
