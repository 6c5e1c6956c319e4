// Run-time stand-in for the WPF PresentationFramework members the purchase module (007) calls: the element's tool tip,
// the button and the resource dictionary with its pack URI (WPF registers the "pack" URI scheme; so does this one).
namespace System.Windows
{
  public class FrameworkElement
  {
    public object ToolTip { get; set; }
  }

  public class ResourceDictionary
  {
    static ResourceDictionary()
    {
      if (!UriParser.IsKnownScheme("pack"))
      {
        UriParser.Register(new GenericUriParser(GenericUriParserOptions.GenericAuthority), "pack", -1);
      }
    }

    public Uri Source { get; set; }
  }
}

namespace System.Windows.Controls
{
  public class Button : Control
  {
  }
}
