// Stand-in for the platform's online licensing switch (Lorvomex.Common.Application.FTemporaryOnlineLicencing.Settings.Online),
// declared here only so that the administration host builds before the merge; issue 2's stand-in declares the same type
// and this file is dropped at the merge.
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
