// Stand-in for DevExpress.Mvvm's DelegateCommand (the CRM's offer card-index filter window uses it).
namespace DevExpress.Mvvm
{
  using System;
  using System.Windows.Input;

  public partial class DelegateCommand : ICommand
  {
    private readonly Action execute;
    private readonly Func<bool> canExecute;

    public DelegateCommand(Action execute, Func<bool> canExecute = null)
    {
      this.execute = execute;
      this.canExecute = canExecute;
    }

    /// <summary>
    /// Raised only by RaiseCanExecuteChanged in this stub, whereas DevExpress by default also
    /// relays WPF CommandManager.RequerySuggested.
    /// </summary>
    public event EventHandler CanExecuteChanged;

    public bool CanExecute(object parameter) => canExecute?.Invoke() ?? true;

    public void Execute(object parameter) => execute();

    public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
  }
}
