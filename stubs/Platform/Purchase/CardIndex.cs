// Stand-in for the Forte platform's card-index contracts (PrilaDex.Common.Interfaces.CardIndex, PrilaDex.Navigation.Interfaces):
// the command parameter's current item and sources, the view selector, navigators and repositories the purchase module
// calls (menu operations, the register and the grid: stubs/Platform/Cloud/CardIndex.cs). State is kept in memory.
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

    public IEnumerable<object> Sources => sources;

    public void SetSources(IEnumerable<object> newSources)
    {
      sources.Clear();
      sources.AddRange(newSources ?? Enumerable.Empty<object>());
    }
  }

  public partial class CardIndexOperationCommandParam : CardIndexCommandParam
  {
    public CardIndexOperationCommandParam(CardIndexMenuOperation operation, params object[] interfaces)
      : base(interfaces)
    {
      Operation = operation;
    }

    public CardIndexMenuOperation Operation { get; }
  }

  public partial interface ICardIndexQueryableSource<T>
  {
    string ViewName { get; }

    IList<App.Interfaces.DynamicDataAccess.ColumnDescriptionDTO> ColumnsDescriptions { get; }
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
