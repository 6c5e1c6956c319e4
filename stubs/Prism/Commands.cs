// Stand-in for Prism.Core's commands (Prism.Commands.DelegateCommand and DelegateCommand<T>).
namespace Prism.Commands
{
  using System;
  using System.Windows.Input;

  public abstract class DelegateCommandBase : ICommand
  {
    public event EventHandler CanExecuteChanged;

    public void RaiseCanExecuteChanged()
    {
      // Invokes handlers directly on the calling thread, whereas Prism's DelegateCommandBase posts
      // the event to the synchronization context captured when the command was created.
      CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    bool ICommand.CanExecute(object parameter)
    {
      return CanExecute(parameter);
    }

    void ICommand.Execute(object parameter)
    {
      Execute(parameter);
    }

    protected abstract bool CanExecute(object parameter);

    protected abstract void Execute(object parameter);
  }

  public class DelegateCommand : DelegateCommandBase
  {
    private readonly Action executeMethod;
    private readonly Func<bool> canExecuteMethod;

    public DelegateCommand(Action executeMethod) : this(executeMethod, () => true)
    {
    }

    public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
    {
      this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
      this.canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
    }

    public void Execute()
    {
      executeMethod();
    }

    public bool CanExecute()
    {
      return canExecuteMethod();
    }

    protected override bool CanExecute(object parameter)
    {
      return CanExecute();
    }

    protected override void Execute(object parameter)
    {
      Execute();
    }
  }

  public class DelegateCommand<T> : DelegateCommandBase
  {
    private readonly Action<T> executeMethod;
    private readonly Func<T, bool> canExecuteMethod;

    public DelegateCommand(Action<T> executeMethod) : this(executeMethod, _ => true)
    {
    }

    /// <summary>
    /// This stub accepts any T, whereas Prism throws InvalidCastException when T is a non-nullable
    /// value type.
    /// </summary>
    public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
    {
      this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
      this.canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
    }

    public void Execute(T parameter)
    {
      executeMethod(parameter);
    }

    public bool CanExecute(T parameter)
    {
      return canExecuteMethod(parameter);
    }

    protected override bool CanExecute(object parameter)
    {
      return CanExecute((T)parameter);
    }

    protected override void Execute(object parameter)
    {
      Execute((T)parameter);
    }
  }
}
