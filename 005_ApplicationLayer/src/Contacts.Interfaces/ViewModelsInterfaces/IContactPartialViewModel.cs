/*
 * Declares a contact tab view model that receives a contact and a parent view model, can refresh,
 * and exposes header text and tab visibility.
 */
using Contacts.BusinessLayer.Model;
using PrilaDex.Common.Wpf.ViewModel;

namespace Contacts.Interfaces.ViewModelsInterfaces
{
    public partial interface IContactPartialViewModel
    {
        void SetContact(Contact contact);
        void SetParentViewModel(ViewModelBase parent);
        void Refresh();
        string HeaderInfo { get; }
        bool IsTabVisible { get; }
    }
}
