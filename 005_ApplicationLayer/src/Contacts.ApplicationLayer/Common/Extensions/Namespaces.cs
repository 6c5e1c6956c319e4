// Namespaces that the calendar files import and take nothing from (their content is not in the repository); each holds
// only an empty marker so that the imports resolve.
namespace Contacts.ApplicationLayer.Common.Extensions
{
    /// <summary>
    /// An empty type keeps this namespace declared; a using directive naming a namespace with no
    /// types does not compile.
    /// </summary>
    internal static class ExtensionsNamespaceMarker
    {
    }
}

namespace Contacts.ApplicationLayer.Command.Contacts
{
    internal static class ContactCommandsNamespaceMarker
    {
    }
}

namespace Contacts.BusinessLayer.Services
{
    internal static class ServicesNamespaceMarker
    {
    }
}

namespace Contacts.BusinessLayer.Model.SchedulerStorage
{
    internal static class SchedulerStorageNamespaceMarker
    {
    }
}
