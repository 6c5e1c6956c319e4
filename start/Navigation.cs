namespace Forte.Start
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Input;
  using PrilaDex.App.Interfaces;
  using PrilaDex.Common.Controls.Helpers;
  using PrilaDex.Common.Interfaces.CardIndex;
  using PrilaDex.Common.Module.Helpers;
  using Unity;

  /// <summary>
  /// Polecenia powłoki: nav (pozycje nawigacji), open ŚCIEŻKA (kliknięcie pozycji), commands (polecenia kartotek) i
  /// run NAZWA [NUMERY WIERSZY] (kliknięcie polecenia kartoteki przy zaznaczonych wierszach).
  /// </summary>
  public partial class Shell
  {
    private void AddNavigationCommands()
    {
      var shellNavigator = Container.Resolve<ShellNavigator>();
      Commands["nav"] = args =>
      {
        foreach (var item in shellNavigator.NavigationItems.OrderBy(i => i.Order))
        {
          Print(item.Path + (item.IsVisible == null || item.IsVisible() ? string.Empty : " (ukryta)"));
        }
      };
      Commands["open"] = args =>
      {
        var path = string.Join(" ", args);
        if (!shellNavigator.Open(path))
        {
          Print("Pozycja nawigacji niedostępna: " + path);
        }
      };
      Commands["commands"] = args =>
      {
        var menuOperations = Container.Resolve<CardIndexMenuOperationsRegister>();
        foreach (var plugin in CardIndexCommandPlugins.Of(Container).Plugins)
        {
          var menu = plugin.NavigationSideBarName == null
            ? string.Empty
            : ": " + string.Join(", ", MenuItems(menuOperations, plugin).Select(o => o.Name.Substring(plugin.NavigationCommandName.Length + 3)));
          Print(plugin.DtoType.Name + " | " + plugin.CommandText + menu);
        }
      };
      Commands["run"] = args =>
      {
        var rows = args.Reverse().TakeWhile(a => a.All(char.IsDigit)).Select(int.Parse).Reverse().ToList();
        var name = string.Join(" ", args.Take(args.Length - rows.Count));
        var found = FindCardIndexCommand(name);
        if (found == null)
        {
          Print("Nieznane polecenie kartoteki: " + name);
          return;
        }

        var sourceType = typeof(ICardIndexQueryableSource<>).MakeGenericType(found.Item1);
        var source = Container.Resolve(sourceType);
        var grid = new CardIndexGrid(() => (IEnumerable)sourceType.GetProperty("Query").GetValue(source));
        grid.Select(rows);
        PrintRows(grid);
        if (!shellNavigator.Execute(found.Item2, new CardIndexCommandParam(grid)))
        {
          Print("Polecenie niedostępne: " + name);
        }

        Print("Zaznaczonych wierszy: " + grid.SelectedRowsCount);
      };
    }

    private static IEnumerable<CardIndexMenuOperation> MenuItems(CardIndexMenuOperationsRegister register, CardIndexCommandPlugin plugin)
    {
      return register.GetMenuOperations(plugin.NavigationSideBarName)
        .Where(o => o.Name.StartsWith(plugin.NavigationCommandName + "~/!", StringComparison.Ordinal));
    }

    /// <summary>Polecenie kartoteki po tekście przycisku albo pozycji jego menu: (typ wiersza, polecenie).</summary>
    private Tuple<Type, ICommand> FindCardIndexCommand(string name)
    {
      Func<string, string> plain = text => text.Replace("_", string.Empty).ToLowerInvariant();
      var register = Container.Resolve<CardIndexMenuOperationsRegister>();
      foreach (var plugin in CardIndexCommandPlugins.Of(Container).Plugins)
      {
        if (plugin.Command != null && plain(plugin.CommandText) == plain(name))
        {
          return Tuple.Create(plugin.DtoType, plugin.Command);
        }

        if (plugin.NavigationSideBarName != null)
        {
          var operation = MenuItems(register, plugin).FirstOrDefault(o => o.Command != null && plain(o.Name.Split('!').Last()) == plain(name));
          if (operation != null)
          {
            return Tuple.Create(plugin.DtoType, operation.Command);
          }
        }
      }

      return null;
    }

    private void PrintRows(CardIndexGrid grid)
    {
      for (var i = 0; i < grid.Rows.Count; i++)
      {
        var row = grid.Rows[i];
        var values = row.GetType().GetProperties().Select(p => p.Name + "=" + p.GetValue(row));
        Print((grid.Selected.Contains(row) ? " [x] " : " [ ] ") + (i + 1) + ". " + string.Join("; ", values));
      }
    }
  }
}
