// Run-time stand-in for WPF's routed commands (PresentationCore: System.Windows.Input.RoutedCommand, RoutedUICommand,
// InputGesture, KeyGesture, ExecutedRoutedEventArgs, CanExecuteRoutedEventArgs). Mono has no WPF; the shell stand-in
// runs the command bindings itself, so a command here only carries its name, text and gestures.
namespace System.Windows
{
  public class RoutedEventArgs : EventArgs
  {
    public bool Handled { get; set; }

    public object Source { get; set; }

    /// <summary>
    /// Always equals Source here, whereas WPF tracks the original source separately.
    /// </summary>
    public object OriginalSource => Source;
  }
}

namespace System.Windows.Input
{
  public delegate void ExecutedRoutedEventHandler(object sender, ExecutedRoutedEventArgs e);

  public delegate void CanExecuteRoutedEventHandler(object sender, CanExecuteRoutedEventArgs e);

  public abstract class InputGesture
  {
  }

  public class KeyGesture : InputGesture
  {
    public KeyGesture(Key key) : this(key, ModifierKeys.None)
    {
    }

    public KeyGesture(Key key, ModifierKeys modifiers)
    {
      Key = key;
      Modifiers = modifiers;
    }

    public Key Key { get; }

    public ModifierKeys Modifiers { get; }
  }

  public class RoutedCommand : ICommand
  {
    public RoutedCommand(string name, Type ownerType)
    {
      Name = name;
      OwnerType = ownerType;
    }

    public event EventHandler CanExecuteChanged;

    public string Name { get; }

    public Type OwnerType { get; }

    /// <summary>
    /// This is always false and Execute below does nothing, whereas WPF's RoutedCommand routes both
    /// calls from the keyboard-focused element to its command bindings.
    /// </summary>
    bool ICommand.CanExecute(object parameter)
    {
      return false;
    }

    void ICommand.Execute(object parameter)
    {
    }
  }

  public class RoutedUICommand : RoutedCommand
  {
    public RoutedUICommand(string text, string name, Type ownerType) : base(name, ownerType)
    {
      Text = text;
    }

    public string Text { get; set; }
  }

  public sealed class ExecutedRoutedEventArgs : RoutedEventArgs
  {
    internal ExecutedRoutedEventArgs(ICommand command, object parameter)
    {
      Command = command;
      Parameter = parameter;
    }

    public ICommand Command { get; }

    public object Parameter { get; }
  }

  public sealed class CanExecuteRoutedEventArgs : RoutedEventArgs
  {
    internal CanExecuteRoutedEventArgs(ICommand command, object parameter)
    {
      Command = command;
      Parameter = parameter;
    }

    public ICommand Command { get; }

    public object Parameter { get; }

    public bool CanExecute { get; set; }
  }
}
