/*
 * Reads user contact records through a short-lived WorkingContext: one record by Id, or null when
 * none matches, or all records sorted by login name.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Repositories;
using PrilaDex.Common.Application;

namespace Contacts.ApplicationLayer.Repositories
{
    /// <summary>
    /// Użytkownicy programu z ich danymi kontaktowymi.
    /// </summary>
    public class UserRepository : IUserRepository, IUserTeleContactRepository
    {
        public UserTeleContact GetById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<UserTeleContact>().SingleOrDefault(x => x.Id == id);
            }
        }

        public List<UserTeleContact> GetAll()
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<UserTeleContact>().OrderBy(x => x.LoginName).ToList();
            }
        }
    }
}
