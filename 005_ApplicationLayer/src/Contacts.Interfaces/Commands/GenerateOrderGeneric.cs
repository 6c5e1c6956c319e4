/*
 * Holds only the id of the offer that an order-generating command works on. The empty internal
 * marker classes below give four further namespaces a declared type.
 */
namespace Contacts.Interfaces.Commands
{
    /// <summary>
    /// Parametr komend generujących zamówienie z oferty (wtyczki ICommandPlugin&lt;GenerateOrderGeneric&gt;).
    /// </summary>
    public partial class GenerateOrderGeneric
    {
        public int OfferId { get; set; }
    }
}

namespace Contacts.Interfaces.Model { internal static class NamespaceMarker { } }
namespace Contacts.Interfaces.Services { internal static class NamespaceMarker { } }
namespace Contacts.Interfaces.Entities { internal static class NamespaceMarker { } }
namespace PrilaDex.ContactManager.DAL { internal static class NamespaceMarker { } }
