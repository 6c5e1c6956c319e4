// Stand-in for the platform's WPF view model base (PrilaDex.Common.Wpf.ViewModel.ViewModelBase): property change
// notification and disposal, the members the CRM view models call.
namespace PrilaDex.Common.Wpf.ViewModel
{
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;

  public abstract partial class ViewModelBase : INotifyPropertyChanged, IDisposable
  {
    public event PropertyChangedEventHandler PropertyChanged;

    public void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }
  }
}
