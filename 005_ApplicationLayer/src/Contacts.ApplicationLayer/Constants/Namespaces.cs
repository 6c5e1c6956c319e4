// Namespaces of the CRM that the new-style offer files import and take nothing from (their types were not kept).
namespace Contacts.ApplicationLayer.Constants
{
    /// <summary>
    /// Each marker sits in its own namespace, so the shared class name does not clash.
    /// </summary>
    internal static class NewOffersNamespaceMarker
    {
    }
}

namespace Contacts.BusinessLayer.Model.ImportDataDto
{
    internal static class NewOffersNamespaceMarker
    {
    }
}

namespace Contacts.BusinessLayer.Model.Order
{
    internal static class NewOffersNamespaceMarker
    {
    }
}

namespace Contacts.Interfaces.Repositories.Order
{
    internal static class NewOffersNamespaceMarker
    {
    }
}
