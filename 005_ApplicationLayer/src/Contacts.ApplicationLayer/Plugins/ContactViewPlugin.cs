using Contacts.Interfaces.Plugins;
using Contacts.Interfaces.ViewModelsInterfaces;

namespace Contacts.ApplicationLayer.Plugins
{
    /// <summary>
    /// Zakładka okna kontaktu z modelem widoku podanym przez kontener.
    /// </summary>
    public class ContactViewPlugin<TViewModel> : IContactViewPlugin where TViewModel : IContactPartialViewModel
    {
        public ContactViewPlugin(TViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        /// <summary>
        /// Exposed as the interface type, so the contact window can host this tab without knowing
        /// TViewModel.
        /// </summary>
        public IContactPartialViewModel ViewModel { get; }
    }
}
