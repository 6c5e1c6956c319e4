namespace Forte.Start
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Input;
  using PrilaDex.App.Interfaces;
  using PrilaDex.App.Interfaces.DynamicDataAccess;
  using PrilaDex.Common.Controls;
  using PrilaDex.Common.Interfaces.CardIndex;
  using PrilaDex.Common.Module.Helpers;
  using Unity;

  /// <summary>
  /// Polecenia powłoki: nav (pozycje nawigacji), open ŚCIEŻKA (kliknięcie pozycji; otwarta kartoteka pokazuje swoje wiersze),
  /// commands (przyciski kartotek z ich menu, polecenia powłoki i operacje menu kartotek) i run, jak kliknięcie:
  /// run NAZWA [ID] - polecenie powłoki albo operacja menu "Kartoteka:Grupa~/!Operacja" dla dokumentu o identyfikatorze ID
  /// (polecenie przycisku kartoteki i jej operacja menu przychodzą z siatki jej źródła, bez zaznaczenia; z zamkniętej - odmowa);
  /// run TEKST [NUMERY WIERSZY] - przycisk kartoteki (albo pozycja jego menu) przy zaznaczonych wierszach jej źródła.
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
          Print(item.Path + " (" + item.Name + ", " + item.Order + ")" + (item.Shown ? string.Empty : " - ukryta"));
        }
      };
      Commands["open"] = args =>
      {
        var path = string.Join(" ", args);
        var opened = shellNavigator.OpenedViews.Count;
        if (shellNavigator.FindItem(path) == null)
        {
          Print("Nie ma pozycji nawigacji " + path + ".");
        }
        else if (!shellNavigator.Open(path))
        {
          Print("Pozycja " + path + " jest niedostępna.");
        }

        foreach (var view in shellNavigator.OpenedViews.Skip(opened).ToList())
        {
          PrintCardIndex(view.ViewType?.Split('.').Last(), null);
        }
      };
      Commands["commands"] = args =>
      {
        var menuOperations = Container.Resolve<ICardIndexMenuOperationsRegister>();
        foreach (var plugin in CardIndexCommandPlugins.Of(Container).Plugins)
        {
          var menu = plugin.NavigationSideBarName == null
            ? string.Empty
            : ": " + string.Join(", ", MenuItems(menuOperations, plugin).Select(o => o.Name.Substring(plugin.NavigationCommandName.Length + 3)));
          Print(plugin.DtoType.Name + " | " + plugin.CommandText + menu);
        }

        foreach (var name in NamedCommands().Select(c => c.Item1).Distinct(StringComparer.OrdinalIgnoreCase))
        {
          Print(name);
        }
      };
      Commands["run"] = args =>
      {
        var named = NamedCommands().ToList();
        var count = Enumerable.Range(1, args.Length).Reverse()
          .FirstOrDefault(n => named.Any(c => string.Equals(c.Item1, string.Join(" ", args.Take(n)), StringComparison.OrdinalIgnoreCase)));
        if (count > 0)
        {
          var command = named.First(c => string.Equals(c.Item1, string.Join(" ", args.Take(count)), StringComparison.OrdinalIgnoreCase));
          var argument = args.Skip(count).FirstOrDefault();
          var plugin = CardIndexCommandPlugins.Of(Container).Plugins.FirstOrDefault(p => p.Command == command.Item2
            || (command.Item3 != null && command.Item1 == p.NavigationSideBarName + ":" + command.Item3.Name));
          var commandGrid = plugin == null ? null : Grid(plugin.DtoType, new int[0]);
          if (plugin != null && commandGrid == null)
          {
            return;
          }

          var parameter = command.Item3 == null ? new CardIndexCommandParam(commandGrid) : new CardIndexOperationCommandParam(command.Item3, commandGrid);
          parameter.CurrentItem = argument;
          if (int.TryParse(argument, out var id))
          {
            parameter.CurrentItemId = id;
            parameter.CurrentItem = null;
            parameter.SetSources(new object[] { id });
          }

          RunCommand(command.Item1, command.Item2, parameter, commandGrid);
          if (commandGrid != null)
          {
            Print("Zaznaczonych wierszy: " + commandGrid.SelectedRowsCount);
          }

          return;
        }

        var rows = args.Reverse().TakeWhile(a => a.All(char.IsDigit)).Select(int.Parse).Reverse().ToList();
        var name = string.Join(" ", args.Take(args.Length - rows.Count));
        var found = FindCardIndexCommand(name);
        if (found == null)
        {
          Print("Nie ma polecenia " + string.Join(" ", args) + ".");
          return;
        }

        var grid = Grid(found.Item1, rows);
        if (grid == null)
        {
          return;
        }

        RunCommand(name, found.Item2, found.Item3 == null ? new CardIndexCommandParam(grid) : new CardIndexOperationCommandParam(found.Item3, grid), grid);
        Print("Zaznaczonych wierszy: " + grid.SelectedRowsCount);
      };
    }

    /// <summary>
    /// Siatka kartoteki wierszy podanego typu (wiersze jej źródła) z zaznaczonymi wierszami o podanych numerach. Kartotekę,
    /// którą otwiera nawigacja (zarejestrowany ICardIndexNavigator jej widoku), trzeba najpierw otworzyć (open), jak w powłoce;
    /// inaczej null (jej polecenia i operacje menu są wtedy odmówione).
    /// </summary>
    private CardIndexControl Grid(Type rowType, IEnumerable<int> rows)
    {
      var sourceType = typeof(ICardIndexQueryableSource<>).MakeGenericType(rowType);
      var source = Container.Resolve(sourceType);
      var viewName = (string)sourceType.GetProperty("ViewName").GetValue(source);
      var navigated = Container.Registrations.Any(r => r.RegisteredType.IsGenericType
        && r.RegisteredType.GetGenericTypeDefinition() == typeof(ICardIndexNavigator<>) && r.RegisteredType.GetGenericArguments()[0].Name == viewName);
      if (navigated && !Container.Resolve<ShellNavigator>().OpenedViews.Any(v => v.ViewType?.Split('.').Last() == viewName))
      {
        Print("Kartoteka " + viewName + " nie jest otwarta.");
        return null;
      }

      var grid = new CardIndexControl(() => (IEnumerable)sourceType.GetProperty("Query").GetValue(source));
      grid.Select(rows);
      for (var i = 0; i < grid.Rows.Count; i++)
      {
        Print((grid.SelectedRows.Contains(grid.Rows[i]) ? " [x] " : " [ ] ") + (i + 1) + ". " + RowText(grid.Rows[i], null));
      }

      return grid;
    }

    /// <summary>Uruchamia polecenie jak kliknięcie: nadawcą jest siatka kartoteki, z której przyszło (bez niej powłoka).</summary>
    private void RunCommand(string name, ICommand command, CardIndexCommandParam parameter, CardIndexControl grid)
    {
      Print(Container.Resolve<ShellNavigator>().Execute(command, parameter, grid)
        ? "Polecenie " + name + " wykonane."
        : "Polecenie " + name + " jest niedostępne.");
    }

    /// <summary>
    /// Polecenia pod nazwą: polecenia powiązane w powłoce (nazwa polecenia routowanego; gdy kilka modułów ma polecenie
    /// o tej samej nazwie, z nazwą typu, który je deklaruje, np. "PurchaseUICommands.SelectAll") i operacje menu kartotek
    /// zarejestrowanych z nazwą jako ICardIndexNavigator ("Kartoteka:Grupa~/!Operacja").
    /// </summary>
    private IEnumerable<Tuple<string, ICommand, CardIndexMenuOperation>> NamedCommands()
    {
      var bound = Container.Resolve<ShellNavigator>().BoundCommands.ToList();
      foreach (var command in bound)
      {
        var name = bound.Count(c => c.Item1 == command.Item1) == 1 ? command.Item1 : command.Item2 + "." + command.Item1;
        yield return Tuple.Create(name, command.Item3, (CardIndexMenuOperation)null);
      }

      var register = Container.Resolve<ICardIndexMenuOperationsRegister>();
      foreach (var cardIndex in Container.Registrations.Where(r => r.RegisteredType == typeof(ICardIndexNavigator) && r.Name != null))
      {
        foreach (var operation in register.GetMenuOperations(cardIndex.Name).Where(o => o.Command != null))
        {
          yield return Tuple.Create(cardIndex.Name + ":" + operation.Name, operation.Command, operation);
        }
      }
    }

    private static IEnumerable<CardIndexMenuOperation> MenuItems(ICardIndexMenuOperationsRegister register, CardIndexCommandPlugin plugin)
    {
      return register.GetMenuOperations(plugin.NavigationSideBarName)
        .Where(o => o.Name.StartsWith(plugin.NavigationCommandName + "~/!", StringComparison.Ordinal));
    }

    /// <summary>Polecenie kartoteki po tekście przycisku albo pozycji jego menu: (typ wiersza, polecenie, operacja menu).</summary>
    private Tuple<Type, ICommand, CardIndexMenuOperation> FindCardIndexCommand(string name)
    {
      Func<string, string> plain = text => text.Replace("_", string.Empty).ToLowerInvariant();
      var register = Container.Resolve<ICardIndexMenuOperationsRegister>();
      foreach (var plugin in CardIndexCommandPlugins.Of(Container).Plugins)
      {
        if (plugin.Command != null && plain(plugin.CommandText) == plain(name))
        {
          return Tuple.Create(plugin.DtoType, plugin.Command, (CardIndexMenuOperation)null);
        }

        if (plugin.NavigationSideBarName != null)
        {
          var operation = MenuItems(register, plugin).FirstOrDefault(o => o.Command != null && plain(o.Name.Split('!').Last()) == plain(name));
          if (operation != null)
          {
            return Tuple.Create(plugin.DtoType, operation.Command, operation);
          }
        }
      }

      return null;
    }

    /// <summary>Wypisuje wiersze źródła kartoteki zarejestrowanego dla widoku SQL o podanej nazwie (w opisanych kolumnach).</summary>
    public void PrintCardIndex(string viewName, Func<object, bool> filter)
    {
      foreach (var registration in Container.Registrations.Where(r => r.RegisteredType.IsGenericType
        && r.RegisteredType.GetGenericTypeDefinition() == typeof(ICardIndexQueryableSource<>)))
      {
        var source = Container.Resolve(registration.RegisteredType);
        if ((string)registration.RegisteredType.GetProperty("ViewName").GetValue(source) != viewName)
        {
          continue;
        }

        var columns = ((IList<ColumnDescriptionDTO>)registration.RegisteredType
          .GetProperty("ColumnsDescriptions").GetValue(source)).Where(c => c.IsVisible).ToList();
        var rows = ((IQueryable)registration.RegisteredType.GetProperty("Query").GetValue(source)).Cast<object>()
          .Where(r => filter == null || filter(r)).ToList();
        if (columns.Count > 0)
        {
          Print("  " + string.Join(" | ", columns.Select(c => c.HeaderText)));
        }

        foreach (var row in rows)
        {
          Print("  " + RowText(row, columns));
        }

        Print("  wierszy: " + rows.Count);
        return;
      }

      Print("  Brak źródła kartoteki dla widoku " + viewName + ".");
    }

    /// <summary>Wiersz kartoteki: wartości opisanych kolumn, a bez opisów wszystkie pola (właściwości wiersza).</summary>
    private static string RowText(object row, IList<ColumnDescriptionDTO> columns)
    {
      Func<string, object> value = name => row.GetType().GetProperty(name)?.GetValue(row);
      if (columns != null && columns.Count > 0)
      {
        return string.Join(" | ", columns.Select(c => value(c.FieldName)));
      }

      return string.Join("; ", row.GetType().GetProperties().Select(p => p.Name + "=" + value(p.Name)));
    }
  }
}
