// Stand-in for platform namespaces that the administration modules name in using directives but take no member from:
// each namespace is declared (with an empty internal marker type) so that those directives resolve.

namespace Lorvomex.Common.Application.Service { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Clasifications.Config { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Clasifications.Defs { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Clasifications.User { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Clasifications.User.Defs { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Current { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.DAL.DAL.DataAccess { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.DAL.Plugins { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.DAL.Services { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Dictionaries { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Dictionaries.Services { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Globals { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Languages { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Messages { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Settings { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Subjects.Company { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Users.DAL.Services { internal static class NamespaceMarker { } }
namespace Lorvomex.Common.Users.Services { internal static class NamespaceMarker { } }
namespace Lorvomex.Modules.Administration.BusinessLayer { internal static class NamespaceMarker { } }
namespace Lorvomex.Modules.Administration.DAL { internal static class NamespaceMarker { } }
namespace Lorvomex.Modules.Administration.Install.External { internal static class NamespaceMarker { } }
namespace Lorvomex.Modules.Administration.Install.External.PredefinedData { internal static class NamespaceMarker { } }
namespace Lorvomex.Modules.Administration.Install.External.PredefinedData.Classifications { internal static class NamespaceMarker { } }
namespace Lorvomex.Modules.Administration.Install.External.PredefinedData.Dictionaries { internal static class NamespaceMarker { } }
namespace Lorvomex.Modules.Administration.Install.External.PredefinedData.Groups { internal static class NamespaceMarker { } }
namespace Lorvomex.Modules.Administration.Install.External.PredefinedData.Messages { internal static class NamespaceMarker { } }
namespace Lorvomex.Modules.Administration.Install.External.PredefinedData.Subjects { internal static class NamespaceMarker { } }
namespace PrilaDex.DataBaseSupport { internal static class NamespaceMarker { } }
namespace PrilaDex.DataBaseSupport.MapSupport { internal static class NamespaceMarker { } }
namespace PrilaDex.Defs.Validation.Data { internal static class NamespaceMarker { } }
namespace PrilaDex.ElementScheme { internal static class NamespaceMarker { } }
namespace PrilaDex.ElementScheme.Loader { internal static class NamespaceMarker { } }
namespace PrilaDex.ElementsLib { internal static class NamespaceMarker { } }
namespace PrilaDex.Functionality.Exceptions { internal static class NamespaceMarker { } }
namespace PrilaDex.Metadata { internal static class NamespaceMarker { } }
namespace PrilaDex.Metadata.ElementMetadataContext { internal static class NamespaceMarker { } }
namespace PrilaDex.PluginsManager { internal static class NamespaceMarker { } }
namespace PrilaDex.Defs
{
  /// <summary>Dane predefiniowane platformy (moduły importują je statycznie).</summary>
  public static partial class PredefinedData
  {
  }
}
