// The platform namespaces that the CRM's classic offer files (005) import but take nothing from (unused usings): each is
// declared here so that the imports resolve; nothing in them is public.
namespace Documents { internal static class NamespaceMarker { } }
namespace Forte_API.Model.Forms.Handel { internal static class NamespaceMarker { } }
namespace PrilaDex.Handel.Documents.Configuration.Extended { internal static class NamespaceMarker { } }
namespace PrilaDex.Handel.Sale.Mapping { internal static class NamespaceMarker { } }
namespace PrilaDex.Common.Interfaces.Interfaces { internal static class NamespaceMarker { } }
namespace PrilaDex.Handel.Core.Interfaces.Services.Documents { internal static class NamespaceMarker { } }
namespace PrilaDex.Common.Wpf.Commands { internal static class NamespaceMarker { } }
