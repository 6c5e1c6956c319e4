// Stand-in for the Forte platform's card-index contracts (PrilaDex.Common.Interfaces.CardIndex): the grid a command gets
// in its parameter (its control: stubs/Platform/Purchase/Controls.cs), the menu operations a card index asks its modules
// for, its data sources and plugins.
namespace PrilaDex.Common.Interfaces.CardIndex
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Input;

  public partial interface ICardIndexQueryableSource<T>
  {
    IQueryable Query { get; }
  }

  public partial interface ICardIndexPlugin<T>
  {
  }

  public partial interface ICardIndexGrid
  {
    int SelectedRowsCount { get; }

    void UseSelectedRows(Action<int, IEnumerable> action);

    void ClearSelection();

    void SelectAll();

    void ReverseSelection();

    void Refresh();
  }

  public partial interface IExport
  {
    void ExportGridDataToExcel();
  }

  public partial class CardIndexCommandParam
  {
    private readonly object[] interfaces;

    public CardIndexCommandParam(params object[] interfaces)
    {
      this.interfaces = interfaces;
    }

    public T GetInterface<T>() where T : class
    {
      return interfaces.OfType<T>().FirstOrDefault();
    }
  }

  /// <summary>
  /// Operacja menu kartoteki: ścieżka "Grupa~/!Nazwa", polecenie, znacznik (np. typ dokumentu pozycji "Nowy") i parametr
  /// polecenia, który nadaje menu kartoteki (skrót klawiszowy obsługuje menu okna WPF, tu go nie ma).
  /// </summary>
  public partial class CardIndexMenuOperation
  {
    public CardIndexMenuOperation(string name, KeyGesture gesture, ICommand command, int iconNumber, object tag, int priority)
    {
      Name = name;
      Gesture = gesture;
      Command = command;
      IconNumber = iconNumber;
      Tag = tag;
      Priority = priority;
    }

    public CardIndexMenuOperation(string name, KeyGesture gesture, ICommand command, int priority)
      : this(name, gesture, command, 0, null, priority)
    {
    }

    public string Name { get; }

    public KeyGesture Gesture { get; }

    public ICommand Command { get; set; }

    public int IconNumber { get; }

    public object Tag { get; }

    public object CommandParameter { get; set; }

    public int Priority { get; }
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

  public partial class CardIndexMenuOperationsRegister : ICardIndexMenuOperationsRegister
  {
    public event EventHandler<MenuOperationsNeededEventArgs> MenuOperationsNeeded;

    /// <summary>Zbiera od modułów operacje menu kartoteki o podanej nazwie.</summary>
    public IList<CardIndexMenuOperation> GetMenuOperations(string cardIndexName)
    {
      var args = new MenuOperationsNeededEventArgs(cardIndexName);
      MenuOperationsNeeded?.Invoke(this, args);
      return args.MenuOperations;
    }
  }
}
