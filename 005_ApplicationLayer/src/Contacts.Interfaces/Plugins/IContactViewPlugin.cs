using Contacts.Interfaces.ViewModelsInterfaces;

namespace Contacts.Interfaces.Plugins
{
    /// <summary>
    /// Zakładka okna kontaktu.
    /// </summary>
    public partial interface IContactViewPlugin
    {
        IContactPartialViewModel ViewModel { get; }
    }
}
