using Contacts.Interfaces.ViewsInterfaces;
using Unity;

namespace Contacts.Interfaces.ApplicationServices
{
    /// <summary>
    /// Daje dostęp do kalendarza globalnego, który widok kalendarza rejestruje w kontenerze.
    /// </summary>
    public class GlobalCalendarHelper
    {
        private readonly IUnityContainer _container;

        public GlobalCalendarHelper(IUnityContainer container)
        {
            _container = container;
        }

        public IGlobalCalendar GetGlobalCalendar()
        {
            return _container.IsRegistered<IGlobalCalendar>() ? _container.Resolve<IGlobalCalendar>() : null;
        }
    }
}
