namespace Forte.Start
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Input;
  using PrilaDex.App.Interfaces;
  using PrilaDex.Common.Interfaces;
  using PrilaDex.Common.Interfaces.CardIndex;
  using Unity;

  /// <summary>
  /// Polecenia nawigacji powłoki: pozycje nawigacji, polecenia zarejestrowane przez moduły i operacje menu kartotek
  /// (kartoteki zarejestrowane z nazwą jako ICardIndexNavigator). "run NAZWA [ID]" wykonuje polecenie dla dokumentu ID.
  /// </summary>
  public partial class Shell
  {
    private void AddNavigationCommands()
    {
      var navigator = Container.Resolve<ShellNavigator>();
      var registry = Container.Resolve<CommandRegistry>();
      Commands["nav"] = args =>
      {
        foreach (var item in navigator.NavigationItems.OrderBy(i => i.Order))
        {
          Print(item.Path + " (" + item.Name + ", " + item.Order + ")" + (item.IsVisible == null || item.IsVisible() ? string.Empty : " - ukryta"));
        }
      };
      Commands["open"] = args =>
      {
        var item = navigator.FindItem(string.Join(" ", args));
        if (item == null)
        {
          Print("Nie ma pozycji nawigacji " + string.Join(" ", args) + ".");
        }
        else if ((item.IsVisible != null && !item.IsVisible()) || !item.Command.CanExecute(null))
        {
          Print("Pozycja " + item.Path + " jest niedostępna.");
        }
        else
        {
          item.Command.Execute(null);
        }
      };
      Commands["commands"] = args =>
      {
        foreach (var name in registry.Commands.Select(c => c.Name).Concat(MenuOperations().Select(o => o.Key)))
        {
          Print(name);
        }
      };
      Commands["run"] = args =>
      {
        var names = registry.Commands.Select(c => c.Name).Concat(MenuOperations().Select(o => o.Key)).ToList();
        var count = Enumerable.Range(1, args.Length).Reverse()
          .FirstOrDefault(n => names.Contains(string.Join(" ", args.Take(n)), StringComparer.OrdinalIgnoreCase));
        var name = string.Join(" ", args.Take(count));
        var argument = args.Skip(count).FirstOrDefault();
        var parameter = new CardIndexCommandParam { CurrentItemId = int.TryParse(argument, out var id) ? id : (int?)null, CurrentItem = argument };
        if (parameter.CurrentItemId != null)
        {
          parameter.CurrentItem = null;
          parameter.SetSources(new object[] { id });
        }

        var operation = MenuOperations().FirstOrDefault(o => string.Equals(o.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
        if (operation != null && !(operation.Command is RoutedCommand))
        {
          var operationParameter = new CardIndexOperationCommandParam(operation) { CurrentItemId = parameter.CurrentItemId };
          operationParameter.SetSources(parameter.Sources);
          RunCommand(name, () => operation.Command.CanExecute(operationParameter), () => operation.Command.Execute(operationParameter));
          return;
        }

        var command = registry.Find(operation != null ? ((RoutedCommand)operation.Command).Name : name);
        if (command == null)
        {
          Print("Nie ma polecenia " + string.Join(" ", args) + ".");
          return;
        }

        RunCommand(command.Name, () => command.CanExecute == null || command.CanExecute(this, parameter), () => command.Execute(this, parameter));
      };
    }

    private void RunCommand(string name, Func<bool> canExecute, Action execute)
    {
      if (!canExecute())
      {
        Print("Polecenie " + name + " jest niedostępne.");
        return;
      }

      execute();
      Print("Polecenie " + name + " wykonane.");
    }

    /// <summary>Operacje menu kartotek zarejestrowanych z nazwą: "Kartoteka:Grupa~/!Operacja".</summary>
    private IEnumerable<KeyValuePair<string, CardIndexMenuOperation>> MenuOperations()
    {
      var register = Container.Resolve<ICardIndexMenuOperationsRegister>();
      foreach (var cardIndex in Container.Registrations.Where(r => r.RegisteredType == typeof(ICardIndexNavigator) && r.Name != null))
      {
        foreach (var operation in register.GetMenuOperations(cardIndex.Name).Where(o => o.Command != null))
        {
          yield return new KeyValuePair<string, CardIndexMenuOperation>(cardIndex.Name + ":" + operation.Header, operation);
        }
      }
    }
  }
}
