/*
 * Reads departments through WorkingContext, resolving a user's departments through UserDepartment
 * link rows.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Repositories;
using PrilaDex.Common.Application;

namespace Contacts.ApplicationLayer.Repositories
{
    public class DepartmentRepository : IDepartmentRepository
    {
        public List<Department> GetAllUserDepartments(int userId)
        {
            using (var ctxt = new WorkingContext())
            {
                // Works in two steps: the user's department ids from the link rows, then those
                // departments ordered by Id. A user with no links gets an empty list.
                var departmentsIds = ctxt.DbContext.Set<UserDepartment>().Where(x => x.UserId == userId).Select(x => x.DepartmentId).ToList();
                return ctxt.DbContext.Set<Department>().Where(x => departmentsIds.Contains(x.Id)).OrderBy(x => x.Id).ToList();
            }
        }

        public Department GetById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                // Null when the id is unknown.
                return ctxt.DbContext.Set<Department>().SingleOrDefault(x => x.Id == id);
            }
        }
    }
}
