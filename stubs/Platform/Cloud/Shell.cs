// Stand-in for the Forte desktop shell (PrilaDex.App.Interfaces.IShellNavigator / IAppNavigator,
// PrilaDex.Navigation.Interfaces.INavigationRegistry): the navigation items and command bindings the modules register,
// run as the shell runs them on a click, and the views they open. Nothing is drawn: views are created and named (a WPF
// view that cannot be created under Mono is named only).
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

namespace PrilaDex.Navigation.Interfaces
{
  public partial interface INavigationRegistry
  {
    void RefreshNavigation();
  }
}

namespace PrilaDex.App.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using System.Threading.Tasks;
  using System.Windows.Input;
  using System.Windows.Threading;
  using PrilaDex.App.Interfaces.DTO;
  using PrilaDex.Navigation.Interfaces;

  public partial interface IShellNavigator
  {
    void RegisterCommand(RoutedCommand command, ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecute);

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

    /// <summary>Czy pozycja jest teraz widoczna (bez warunku zawsze).</summary>
    public bool Shown => IsVisible == null || IsVisible();
  }

  public partial class CommandBinding
  {
    public RoutedCommand Command { get; set; }

    public ExecutedRoutedEventHandler Executed { get; set; }

    public CanExecuteRoutedEventHandler CanExecute { get; set; }
  }

  public partial class OpenedView
  {
    public string Title { get; set; }

    public string ViewType { get; set; }

    public object View { get; set; }
  }

  public partial class ShellNavigator : IShellNavigator, IAppNavigator, INavigationRegistry
  {
    public List<NavigationItem> NavigationItems { get; } = new List<NavigationItem>();

    public List<CommandBinding> CommandBindings { get; } = new List<CommandBinding>();

    /// <summary>Powiązane polecenia: nazwa polecenia routowanego, nazwa typu, który je deklaruje, i polecenie.</summary>
    public IEnumerable<Tuple<string, string, ICommand>> BoundCommands =>
      CommandBindings.Select(b => Tuple.Create(b.Command.Name, b.Command.OwnerType?.Name, (ICommand)b.Command));

    public List<OpenedView> OpenedViews { get; } = new List<OpenedView>();

    /// <summary>Pozycje nawigacji widoczne po ostatnim odświeżeniu (null przed pierwszym).</summary>
    public List<string> VisibleAfterRefresh { get; private set; }

    public int Refreshes { get; private set; }

    public void RegisterCommand(RoutedCommand command, ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecute)
    {
      CommandBindings.Add(new CommandBinding { Command = command, Executed = executed, CanExecute = canExecute });
    }

    public void AddNavigationItem(string name, string groupName, string caption, ICommand command, Func<bool> isVisible, int order)
    {
      NavigationItems.Add(new NavigationItem
      {
        Name = name, GroupName = groupName, Caption = caption, Command = command, IsVisible = isVisible, Order = order
      });
    }

    public IEnumerable<NavigationItem> Visible()
    {
      return NavigationItems.Where(i => i.Shown).OrderBy(i => i.Order);
    }

    public void RefreshNavigation()
    {
      Refreshes++;
      VisibleAfterRefresh = Visible().Select(i => i.Path).ToList();
      Console.WriteLine("  Nawigacja odświeżona, widoczne: " + string.Join(", ", VisibleAfterRefresh));
    }

    public NavigationItem FindItem(string path)
    {
      return NavigationItems.FirstOrDefault(i => string.Equals(i.Path, path, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Kliknięcie pozycji nawigacji: tylko widoczna pozycja daje się uruchomić.</summary>
    public bool Open(string path)
    {
      var item = FindItem(path);
      if (item == null || !item.Shown || !item.Command.CanExecute(null))
      {
        return false;
      }

      item.Command.Execute(null);
      DoEvents();
      return true;
    }

    public Task<T> ShowViewAsync<T>(Func<T> createView, OpenViewParams openViewParams)
    {
      var view = default(T);
      try
      {
        view = createView();
      }
      catch (Exception ex)
      {
        Console.WriteLine("  Widok WPF nie powstaje tutaj: " + (ex.InnerException ?? ex).Message);
      }

      OpenedViews.Add(new OpenedView { Title = openViewParams?.Title, ViewType = openViewParams?.ViewType, View = view });
      Console.WriteLine("  Otwarto widok: " + openViewParams?.Title + " (" + openViewParams?.ViewType + ")");
      return Task.FromResult(view);
    }

    /// <summary>
    /// Uruchamia polecenie jak powłoka: pierwsze powiązanie polecenia decyduje, czy wolno, i je wykonuje; potem
    /// dyspozytor wykonuje to, co polecenie zleciło. Polecenie bez powiązania (np. operacji menu) wykonuje się samo.
    /// Nadawca to kontrolka, z której przyszło polecenie (domyślnie powłoka). Zwraca false, gdy polecenie nie jest dostępne.
    /// </summary>
    public bool Execute(ICommand command, object parameter, object sender = null)
    {
      sender = sender ?? this;
      var binding = CommandBindings.FirstOrDefault(b => b.Command == command);
      if (binding == null)
      {
        if (command is RoutedCommand || !command.CanExecute(parameter))
        {
          return false;
        }

        command.Execute(parameter);
        DoEvents();
        return true;
      }

      var canExecute = (CanExecuteRoutedEventArgs)CreateArgs(typeof(CanExecuteRoutedEventArgs), command, parameter, sender);
      binding.CanExecute?.Invoke(sender, canExecute);
      if (binding.CanExecute != null && !canExecute.CanExecute)
      {
        return false;
      }

      binding.Executed(sender, (ExecutedRoutedEventArgs)CreateArgs(typeof(ExecutedRoutedEventArgs), command, parameter, sender));
      DoEvents();
      return true;
    }

    /// <summary>Wykonuje to, co czeka w kolejce dyspozytora bieżącego wątku (jak pętla komunikatów powłoki).</summary>
    public static void DoEvents()
    {
      var frame = new DispatcherFrame();
      Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
        new DispatcherOperationCallback(f => { ((DispatcherFrame)f).Continue = false; return null; }), frame);
      Dispatcher.PushFrame(frame);
    }

    /// <summary>Argumenty polecenia routowanego, jak je tworzy WPF (konstruktor wewnętrzny), ze źródłem: nadawcą.</summary>
    private static object CreateArgs(Type type, ICommand command, object parameter, object sender)
    {
      var e = (System.Windows.RoutedEventArgs)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null,
        new[] { command, parameter }, null);
      e.Source = sender;
      return e;
    }
  }
}
