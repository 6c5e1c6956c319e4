/*
 * Subscribes to the login service's log-off event in its constructor and, on each log-off, calls
 * the inherited UnloadCurrentInstances to drop the cached instances.
 */
using PrilaDex.Common.Application.LifetimeManagement;
using PrilaDex.Common.Interfaces.Lifetime;
using PrilaDex.Users.Interfaces.Services;
using System;

namespace Lorvomex.Business.Cloud.Module.Tools
{
    public class UserLogOffCacheReset : LifetimeControlMediator
    {
        public UserLogOffCacheReset(ILoginService loginService)
        {
            loginService.UserLoggedOff += LoginService_UserLoggedOff;
        }

        private void LoginService_UserLoggedOff(object? sender, EventArgs e)
        {
            UnloadCurrentInstances();
        }
    }
}
