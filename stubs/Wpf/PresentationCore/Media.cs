// Run-time stand-in for WPF's brushes (System.Windows.Media): the CRM's offer document window model has a status colour
// property of type SolidColorBrush (never set), so the type must load under Mono.
namespace System.Windows.Media
{
  public abstract class Brush
  {
  }

  public sealed class SolidColorBrush : Brush
  {
  }
}
