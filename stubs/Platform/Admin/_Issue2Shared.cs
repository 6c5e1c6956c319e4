// Stand-in for the platform's online licensing switch (Lorvomex.Common.Application.FTemporaryOnlineLicencing.Settings.Online)
// and for the members that issue 2's stand-in (stubs/Platform/HM) also declares (IOperation/COperation.Shortcut,
// IElementKind/CElementKind.Owner): declared here only so that the administration host builds before the merge; this file
// is dropped at the merge.
namespace Lorvomex.Common.Application
{
  public static partial class FTemporaryOnlineLicencing
  {
    public static OnlineLicencingSettings Settings { get; } = new OnlineLicencingSettings();

    public partial class OnlineLicencingSettings
    {
      public bool Online { get; set; } = true;
    }
  }
}

namespace Lorvomex.Common.Users
{
  public partial interface IOperation
  {
    string Shortcut { get; set; }
  }

  public partial class COperation : IOperation
  {
    public string Shortcut { get; set; }
  }
}

namespace Lorvomex.Common.StructTree.Struct
{
  public partial interface IElementKind
  {
    string Owner { get; set; }
  }

  public partial class CElementKind : IElementKind
  {
    public string Owner { get; set; }
  }
}
