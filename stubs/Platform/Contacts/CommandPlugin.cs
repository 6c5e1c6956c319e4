// Stand-in for the platform's command plugins (PrilaDex.App.Interfaces.Commands.ICommandPlugin<T>): a command that a module
// adds to another module's toolbar or context menu.
namespace PrilaDex.App.Interfaces.Commands
{
  using System.Windows.Input;

  public partial interface ICommandPlugin<T> : ICommand
  {
    string HeaderInfo { get; }

    string ImageSourceName { get; }
  }
}
