// Stand-in for the platform's WPF helper namespaces (PrilaDex.Common.Wpf, PrilaDex.Common.Wpf.Helpers): the CRM's
// ContactContractorsViewModel imports them and uses none of their members, so each holds only an empty marker.
namespace PrilaDex.Common.Wpf
{
  public static partial class WpfAssemblyMarker
  {
  }
}

namespace PrilaDex.Common.Wpf.Helpers
{
  public static partial class WpfHelpersMarker
  {
  }
}
