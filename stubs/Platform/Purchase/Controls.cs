// Stand-in for the Forte platform's WPF card-index controls (PrilaDex.Common.Controls.*, PrilaDex.Common.Wpf.Services,
// PrilaDex.Common.Business.ViewLayer.HtmlPreview): the grid control (rows, selection, copy, Excel export; the one grid
// of the purchase handlers and of the cloud module's card-index plugins), the context menu built from
// the registered menu operations, the global resources and the HTML preview. WPF does not run under Mono: these are
// reached only from a WPF window (see README), except the grid, which the start's `run` hands a command as on a click.
namespace PrilaDex.Common.Controls
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Controls;
  using PrilaDex.Common.Interfaces.CardIndex;

  /// <summary>
  /// Siatka kartoteki: wiersze źródła i zaznaczenie. Na kliknięcie powłoka podaje ją jako nadawcę polecenia i jako
  /// interfejs siatki w jego parametrze (ICardIndexGrid, IExport).
  /// </summary>
  public partial class CardIndexControl : Control, ICardIndexGrid, IExport
  {
    private readonly Func<IEnumerable> load;

    public CardIndexControl()
    {
    }

    public CardIndexControl(Func<IEnumerable> load)
    {
      this.load = load;
      Refresh();
    }

    public List<object> Rows { get; } = new List<object>();

    public List<object> SelectedRows { get; } = new List<object>();

    public int SelectedRowsCount => SelectedRows.Count;

    public int Exported { get; private set; }

    /// <summary>Zaznacza wiersze o podanych numerach (od 1).</summary>
    public void Select(IEnumerable<int> numbers)
    {
      foreach (var number in numbers.Where(n => n >= 1 && n <= Rows.Count))
      {
        if (!SelectedRows.Contains(Rows[number - 1]))
        {
          SelectedRows.Add(Rows[number - 1]);
        }
      }
    }

    public void UseSelectedRows(Action<int, IEnumerable> action)
    {
      action(SelectedRows.Count, SelectedRows.ToList());
    }

    public void ClearSelection()
    {
      SelectedRows.Clear();
    }

    public void SelectAll()
    {
      SelectedRows.Clear();
      SelectedRows.AddRange(Rows);
    }

    public void ReverseSelection()
    {
      var reversed = Rows.Except(SelectedRows).ToList();
      SelectedRows.Clear();
      SelectedRows.AddRange(reversed);
    }

    /// <summary>Wczytuje na nowo wiersze źródła (siatka bez źródła zachowuje swoje wiersze).</summary>
    public void Refresh()
    {
      if (load != null)
      {
        Rows.Clear();
        Rows.AddRange(load().Cast<object>());
      }

      SelectedRows.RemoveAll(r => !Rows.Contains(r));
    }

    public void ExportGridDataToExcel()
    {
      Exported = Rows.Count;
      Console.WriteLine("  Eksport do Excela: " + Rows.Count + " wierszy");
    }

    /// <summary>Kopiuje zaznaczone wiersze: wartości ich kolumn (pól wiersza) rozdzielone tabulatorem, wiersz w linii.</summary>
    public void CopyToClipboard()
    {
      System.Windows.Clipboard.SetText(string.Join("\r\n",
        SelectedRows.Select(row => string.Join("\t", row.GetType().GetProperties().Select(p => p.GetValue(row))))));
    }
  }

  public partial class CommandButton : Button
  {
  }

  public partial class CardIndexNavigator<TView> : ICardIndexNavigator<TView>
  {
  }
}

namespace PrilaDex.Common.Controls.Helpers
{
  public static partial class EnsureExtensions
  {
    /// <summary>Nadawca polecenia jako kontrolka <typeparamref name="T"/> (albo null, gdy polecenie przyszło skądinąd).</summary>
    public static T Ensure<T>(this object source) where T : class
    {
      return source as T;
    }
  }
}

namespace PrilaDex.Common.Controls.Commands
{
  using System.Windows.Input;

  public static partial class CardIndexGridControlCommands
  {
    public static readonly RoutedUICommand Refresh = new RoutedUICommand("Odśwież", "Refresh", typeof(CardIndexGridControlCommands));
  }
}

namespace PrilaDex.Common.Controls.Views
{
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.Common.Interfaces.CardIndex;

  /// <summary>Menu kartoteki zbudowane z operacji zarejestrowanych przez moduły; każda operacja dostaje swój parametr.</summary>
  public partial class CardIndexContextMenu
  {
    private readonly IList<CardIndexMenuOperation> operations;

    public CardIndexContextMenu(ICardIndexMenuOperationsRegister register, string cardIndexName, string menuName)
    {
      CardIndexName = cardIndexName;
      MenuName = menuName;
      operations = register.GetMenuOperations(cardIndexName);
      foreach (var operation in operations.Where(o => o.CommandParameter == null))
      {
        operation.CommandParameter = new CardIndexOperationCommandParam(operation);
      }
    }

    public string CardIndexName { get; }

    public string MenuName { get; }

    public CardIndexMenuOperation GetSpecificMenuItem(string cardIndexName, string header)
    {
      return cardIndexName == CardIndexName ? operations.FirstOrDefault(o => o.Name == header) : null;
    }
  }
}

namespace PrilaDex.Common.Wpf.Services
{
  using System.Collections.Generic;
  using System.Windows;

  /// <summary>Słowniki zasobów wspólne dla okien aplikacji (tu tylko zachowane: nie ma okien).</summary>
  public partial class GlobalResourcesManager
  {
    public static readonly List<object> Registered = new List<object>();

    public void RegisterResourceDictionary(ResourceDictionary resourceDictionary)
    {
      Registered.Add(resourceDictionary);
    }
  }
}

namespace PrilaDex.Common.Business.ViewLayer.HtmlPreview
{
  using System.Linq;
  using System.Net;
  using System.Windows.Input;
  using PrilaDex.Common.Interfaces.CardIndex;
  using Unity;

  /// <summary>Podgląd HTML bieżącego wiersza kartoteki (panel podglądu okna).</summary>
  public static partial class HtmlPreviewCommandHelper
  {
    public static string LastHtml { get; private set; }

    public static void CanExecute<T>(CanExecuteRoutedEventArgs e, IUnityContainer container)
    {
      e.CanExecute = (e.Parameter as CardIndexCommandParam)?.CurrentItem != null;
    }

    public static void Execute<T>(ExecutedRoutedEventArgs e, IUnityContainer container)
    {
      var item = (e.Parameter as CardIndexCommandParam)?.CurrentItem;
      if (item == null)
      {
        return;
      }

      LastHtml = "<table>" + string.Concat(item.GetType().GetProperties().Select(p =>
        "<tr><th>" + WebUtility.HtmlEncode(p.Name) + "</th><td>" + WebUtility.HtmlEncode(p.GetValue(item)?.ToString()) + "</td></tr>")) + "</table>";
    }
  }
}
