// Run-time stand-in for WPF's PresentationFramework under Mono (System.Windows.Application, Controls.Control and the
// alignment enums). No window is ever shown: there is no WPF application here, so Application.Current stays empty.
namespace System.Windows
{
  using System.Windows.Threading;

  public enum HorizontalAlignment
  {
    Left,
    Center,
    Right,
    Stretch
  }

  public enum VerticalAlignment
  {
    Top,
    Center,
    Bottom,
    Stretch
  }

  public class Application : DispatcherObject
  {
    public static Application Current { get; private set; }
  }
}

namespace System.Windows.Controls
{
  public class Control : FrameworkElement
  {
  }
}
