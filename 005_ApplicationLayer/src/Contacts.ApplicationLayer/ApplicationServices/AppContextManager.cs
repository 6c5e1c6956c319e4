/*
 * Finds the department of the logged-in user from UserDepartment rows read in a short-lived
 * WorkingContext, preferring the row marked as default.
 */
using System.Linq;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using PrilaDex.Common.Application;
using PrilaDex.Users.Interfaces.Services;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    /// <summary>
    /// Kontekst pracy zalogowanego użytkownika: jego dział domyślny.
    /// </summary>
    public class AppContextManager : IAppContextManager
    {
        private readonly ILoginService _loginService;

        public AppContextManager(ILoginService loginService)
        {
            _loginService = loginService;
        }

        public int GetDefaultDepartmentForCurrentUser()
        {
            using (var ctxt = new WorkingContext())
            {
                var userDepartments = ctxt.DbContext.Set<UserDepartment>().Where(x => x.UserId == _loginService.CurrentUser.Id).ToList();
                // The default row wins, otherwise the first row, otherwise 0. For example, rows
                // (5, not default) and (7, default) give 7, and no rows give 0.
                return (userDepartments.FirstOrDefault(x => x.IsDefault) ?? userDepartments.FirstOrDefault())?.DepartmentId ?? 0;
            }
        }

        /// <summary>
        /// Returns the default department; no separate selection is kept.
        /// </summary>
        public int GetSelectedDepartment()
        {
            return GetDefaultDepartmentForCurrentUser();
        }
    }
}
