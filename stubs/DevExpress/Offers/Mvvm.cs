// Stand-in for DevExpress MVVM's EventToCommand behaviour (DevExpress.Mvvm.UI.EventToCommand): a view behaviour that runs
// its command when the named event of the control is raised. Here Invoke runs the command with the event arguments.
namespace DevExpress.Mvvm.UI
{
  using System.Windows.Input;

  public partial class EventToCommand
  {
    public string EventName { get; set; }

    public ICommand Command { get; set; }

    protected virtual void Invoke(object sender, object eventArgs)
    {
      if (Command != null && Command.CanExecute(eventArgs))
      {
        Command.Execute(eventArgs);
      }
    }
  }
}
