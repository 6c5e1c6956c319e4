// Stand-in for the Forte platform's card-index contracts (PrilaDex.Common.Interfaces(.CardIndex), PrilaDex.Navigation.Interfaces):
// menu operations, command parameters, the view selector, navigators and repositories the purchase module calls.
// State is kept in memory; WPF types stay out of fields (Mono has no WPF and would not load such a type).
namespace PrilaDex.Common.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Input;

  public partial interface IPostInitializableModule
  {
    void PostInitialize();
  }

  public partial interface IShowMessage
  {
    void ShowWarning(string message, string caption = null);
  }

  /// <summary>Komunikaty dla użytkownika: tu wypisywane i zachowane.</summary>
  public partial class ShowMessageService : IShowMessage
  {
    public List<string> Warnings { get; } = new List<string>();

    public void ShowWarning(string message, string caption = null)
    {
      Warnings.Add(message);
      Console.WriteLine("  Ostrzeżenie: " + message);
    }
  }

  public partial interface IExport
  {
    void ExportGridDataToExcel();
  }

  /// <summary>Operacja menu kartoteki (skrót klawiszowy obsługuje menu okna WPF, tu go nie ma).</summary>
  public partial class CardIndexMenuOperation
  {
    public CardIndexMenuOperation(string header, KeyGesture gesture, ICommand command, int order, object tag, int group)
    {
      Header = header;
      Command = command;
      Order = order;
      Tag = tag;
      Group = group;
    }

    public CardIndexMenuOperation(string header, KeyGesture gesture, ICommand command, int group)
      : this(header, gesture, command, 0, null, group)
    {
    }

    /// <summary>Ścieżka pozycji w menu: "Grupa~/!Nazwa".</summary>
    public string Header { get; }

    public ICommand Command { get; }

    public int Order { get; }

    public object Tag { get; }

    public int Group { get; }

    public object CommandParameter { get; set; }
  }

  public partial class MenuOperationsNeededEventArgs : EventArgs
  {
    public MenuOperationsNeededEventArgs(string cardIndexName)
    {
      CardIndexName = cardIndexName;
    }

    public string CardIndexName { get; }

    public IList<CardIndexMenuOperation> MenuOperations { get; } = new List<CardIndexMenuOperation>();
  }

  public partial interface ICardIndexMenuOperationsRegister
  {
    event EventHandler<MenuOperationsNeededEventArgs> MenuOperationsNeeded;

    IList<CardIndexMenuOperation> GetMenuOperations(string cardIndexName);
  }

  /// <summary>Zbiera operacje menu kartoteki od modułów (zdarzenie MenuOperationsNeeded).</summary>
  public partial class CardIndexMenuOperationsRegister : ICardIndexMenuOperationsRegister
  {
    public event EventHandler<MenuOperationsNeededEventArgs> MenuOperationsNeeded;

    public IList<CardIndexMenuOperation> GetMenuOperations(string cardIndexName)
    {
      var args = new MenuOperationsNeededEventArgs(cardIndexName);
      MenuOperationsNeeded?.Invoke(this, args);
      return args.MenuOperations.OrderBy(o => o.Group).ToList();
    }
  }
}

namespace PrilaDex.Common.Interfaces.CardIndex
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public enum CardIndexViewVisibility
  {
    Hidden,
    Active
  }

  public partial interface ICardIndexViewSelector
  {
    CardIndexViewVisibility GetViewVisibility(string cardIndexName);
  }

  public partial interface ICardIndexFeaturesSwitch
  {
    bool NewFormsCardIndexAvailable { get; }
  }

  /// <summary>Parametr polecenia kartoteki: bieżący wiersz, jego identyfikator i zaznaczone wiersze (źródła).</summary>
  public partial class CardIndexCommandParam
  {
    private readonly List<object> sources = new List<object>();

    public int? CurrentItemId { get; set; }

    public object CurrentItem { get; set; }

    public object Owner { get; set; }

    public IEnumerable<object> Sources => sources;

    public void SetSources(IEnumerable<object> newSources)
    {
      sources.Clear();
      sources.AddRange(newSources ?? Enumerable.Empty<object>());
    }

    /// <summary>Usługa kartoteki (np. eksport), którą udostępnia właściciel polecenia.</summary>
    public T GetInterface<T>() where T : class
    {
      return Owner as T;
    }
  }

  public partial class CardIndexOperationCommandParam : CardIndexCommandParam
  {
    public CardIndexOperationCommandParam(Interfaces.CardIndexMenuOperation operation)
    {
      Operation = operation;
    }

    public Interfaces.CardIndexMenuOperation Operation { get; }
  }

  public partial interface ICardIndexQueryableSource<T>
  {
    string ViewName { get; }

    IList<App.Interfaces.DynamicDataAccess.ColumnDescriptionDTO> ColumnsDescriptions { get; }

    IQueryable Query { get; }
  }

  public partial interface ICardIndexNavigator
  {
  }

  public partial interface ICardIndexNavigator<TView> : ICardIndexNavigator
  {
  }

  public partial interface ICardIndexKindRepository<TKind>
  {
  }

  public partial interface IRepositoryWithCatalogs<T>
  {
  }

  public partial interface ICardIndexCatalogRepository<T>
  {
  }
}

namespace PrilaDex.Common.Interfaces.UserSettings
{
  using System.Collections.Generic;

  public partial interface IUserSettingsService
  {
    string GetSetting(string name);
  }

  public partial class UserSettingsService : IUserSettingsService
  {
    public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();

    public string GetSetting(string name)
    {
      return Settings.TryGetValue(name, out var value) ? value : null;
    }
  }

  public static partial class UserSettingsHelper
  {
    /// <summary>Czy otwierać widok w ramce z ostatnimi parametrami (ustawienie użytkownika).</summary>
    public static bool ShouldUseLastFrameParams(this IUserSettingsService userSettingsService)
    {
      return bool.TryParse(userSettingsService?.GetSetting("UseLastFrameParams"), out var use) && use;
    }
  }
}

namespace PrilaDex.Navigation.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.Common.Interfaces.CardIndex;

  public enum FormState
  {
    View,
    Edit
  }

  public partial class OpenEditFormArgs
  {
    public OpenEditFormArgs(string formName, FormState formState, object[] sources)
    {
      FormName = formName;
      FormState = formState;
      Sources = sources ?? new object[0];
      ItemId = Sources.Length > 0 && Sources[0] is int id ? id : 0;
    }

    public string FormName { get; }

    public FormState FormState { get; }

    public object[] Sources { get; }

    public int ItemId { get; set; }
  }

  public partial interface ICardIndexFormsNavigator
  {
    void RegisterHandler(Func<OpenEditFormArgs, bool> handler, int priority);

    void OpenForm(OpenEditFormArgs args);
  }

  /// <summary>Otwiera formularz: pyta obsługi od najwyższego priorytetu, aż któraś go przyjmie.</summary>
  public partial class CardIndexFormsNavigator : ICardIndexFormsNavigator
  {
    private readonly List<Tuple<Func<OpenEditFormArgs, bool>, int>> handlers = new List<Tuple<Func<OpenEditFormArgs, bool>, int>>();

    public void RegisterHandler(Func<OpenEditFormArgs, bool> handler, int priority)
    {
      handlers.Add(Tuple.Create(handler, priority));
    }

    public void OpenForm(OpenEditFormArgs args)
    {
      if (!handlers.OrderByDescending(h => h.Item2).Any(h => h.Item1(args)))
      {
        Console.WriteLine("  Brak obsługi formularza: " + args.FormName);
      }
    }
  }

  public partial interface ICardIndexPositionsNavigator
  {
    void ShowCardIndexPositionsView<TView>(string title, CardIndexCommandParam param);
  }
}
