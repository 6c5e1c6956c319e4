// Stand-in for the background-task helpers of the platform's WPF view model base (PrilaDex.Common.Wpf.ViewModel.ViewModelBase):
// the host runs a view model's work task and reports its errors; here the task runs at once on the caller's thread and an
// error is written to the host's error output.
namespace PrilaDex.Common.Wpf.ViewModel
{
  using System;
  using System.Threading.Tasks;

  public abstract partial class ViewModelBase
  {
    protected void StartTask(Task task)
    {
      task.RunSynchronously();
    }

    protected void RunEventOnTaskErrors(Task task)
    {
      if (task.Exception != null)
      {
        Console.Error.WriteLine(task.Exception.GetBaseException().Message);
      }
    }
  }
}

namespace PrilaDex.Common.Controls.Helpers
{
  using System;

  /// <summary>Zakres pamięci podręcznej zapytań platformy na czas przeliczania wielu pozycji (tu bez pamięci podręcznej).</summary>
  public partial class ScopeCache : IDisposable
  {
    public void Dispose()
    {
    }
  }
}
