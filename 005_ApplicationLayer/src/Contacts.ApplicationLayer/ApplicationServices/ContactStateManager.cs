/*
 * Holds one settable IsSaving flag exposed through IContactStateManager.
 */
using Contacts.Interfaces.ApplicationServices;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    public class ContactStateManager : IContactStateManager
    {
        public bool IsSaving
        {
            get; set;
        }
    }
}
