// Run-time stand-in for the WPF PresentationCore members the purchase module (007) calls: mouse gestures and the
// clipboard (kept in memory: there is no desktop here).
namespace System.Windows.Input
{
  public enum MouseAction
  {
    None,
    LeftClick,
    RightClick,
    MiddleClick,
    WheelClick,
    LeftDoubleClick,
    RightDoubleClick,
    MiddleDoubleClick
  }

  public class MouseGesture : InputGesture
  {
    public MouseGesture(MouseAction mouseAction)
    {
      MouseAction = mouseAction;
    }

    public MouseAction MouseAction { get; }
  }
}

namespace System.Windows
{
  /// <summary>
  /// WPF's Clipboard.SetText throws on null; this stub stores it.
  /// </summary>
  public static class Clipboard
  {
    private static string text;

    public static void SetText(string value)
    {
      text = value;
    }

    public static string GetText()
    {
      return text ?? string.Empty;
    }
  }
}
