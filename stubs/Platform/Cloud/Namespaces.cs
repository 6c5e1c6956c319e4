// The namespaces of the product's sibling assemblies and of the platform that the cloud module imports but takes nothing
// from (its unused usings): each is declared here so that the imports resolve; nothing in them is public.
namespace Lorvomex.Business.Cloud.Interfaces.Helpers { internal static class NamespaceMarker { } }
namespace Lorvomex.Business.Cloud.Interfaces.Models { internal static class NamespaceMarker { } }
namespace Lorvomex.Business.Cloud.ViewLayer.Helpers { internal static class NamespaceMarker { } }
namespace Lorvomex.Business.Cloud.ViewLayer.Interfaces.Helpers { internal static class NamespaceMarker { } }
namespace Lorvomex.Business.Cloud.ViewLayer.Views.Lean { internal static class NamespaceMarker { } }
namespace Lorvomex.PL.Common.eArchive.DTO.Invoices { internal static class NamespaceMarker { } }
namespace PrilaDex.Common.Interfaces.DTO { internal static class NamespaceMarker { } }
namespace PrilaDex.Common.Interfaces.Events { internal static class NamespaceMarker { } }
namespace PrilaDex.Common.Interfaces.Repositories { internal static class NamespaceMarker { } }
namespace PrilaDex.Company.Interfaces.Repositories { internal static class NamespaceMarker { } }
