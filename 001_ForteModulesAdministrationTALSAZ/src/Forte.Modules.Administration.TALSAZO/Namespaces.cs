// Stand-in for platform namespaces of the trade side that this module names in using directives but takes no member
// from. Declared in this assembly, not in stubs/Platform, because there they would shadow the relative names
// (Common.*, Forte.*) of the parts that live under PrilaDex.Handel / PrilaDex.Forte (008, 006, 007).

namespace PrilaDex.Forte { internal static class NamespaceMarker { } }
namespace PrilaDex.Forte.Handel.DataAccessProvider.MSSQL.Common { internal static class NamespaceMarker { } }
namespace PrilaDex.Handel.Common { internal static class NamespaceMarker { } }
namespace PrilaDex.Handel.Common.Generators { internal static class NamespaceMarker { } }
namespace PrilaDex.Handel.Common.Logistic { internal static class NamespaceMarker { } }
namespace PrilaDex.Handel.DAL { internal static class NamespaceMarker { } }
namespace PrilaDex.HandelDataAccessLayerPlugin { internal static class NamespaceMarker { } }

// The plugin's own namespaces named relatively in InstallTALSAZOPredefinedData.EmployeeOrderMarkers.cs.
namespace Forte.Modules.Administration.TALSAZO.Common.Const { internal static class NamespaceMarker { } }
namespace Forte.Modules.Administration.TALSAZO.DALPluginMSSQL.Schema { internal static class NamespaceMarker { } }
