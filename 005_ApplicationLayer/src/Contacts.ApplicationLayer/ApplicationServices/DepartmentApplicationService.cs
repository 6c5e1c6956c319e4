/*
 * Serves department data from the department repository as DepartmentDTOs. It marks the department
 * that IAppContextManager reports as the current user's default. Lookups differ on a missing
 * department: only GetDepartmentIdShortcut checks for null, returning an empty string.
 */
using System.Collections.Generic;
using Contacts.BusinessLayer.DTOs;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Repositories;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    public class DepartmentApplicationService : IDepartmentService
   {
        private readonly IDepartmentRepository _departmentRepository;
        private readonly IAppContextManager _appContextManager;

        public DepartmentApplicationService(IDepartmentRepository departmentRepository, IAppContextManager appContextManager)
        {
            _departmentRepository = departmentRepository;
            _appContextManager = appContextManager;
        }

        /// <summary>
        /// Each of the user's departments is mapped with its Shortcut as the display name.
        /// IsDefualtForCurrentUser is true only for the current user's default department id, even
        /// when userId names another user.
        /// </summary>
        public List<DepartmentDTO> GetDepartments(int userId)
        {
            var result = new List<DepartmentDTO>();

            var defualtDepertmentId = _appContextManager.GetDefaultDepartmentForCurrentUser();

            _departmentRepository.GetAllUserDepartments(userId).ForEach(x => result.Add(new DepartmentDTO { Id = x.Id, DeprtmentName = x.Shortcut, IsDefualtForCurrentUser = x.Id == defualtDepertmentId}));
            return result;
        }

        public DepartmentDTO GetDepartmentById(int departmentId)
        {
            var defualtDepertmentId = _appContextManager.GetDefaultDepartmentForCurrentUser();
            var dep = _departmentRepository.GetById(departmentId);
            return new DepartmentDTO { Id = dep.Id, DeprtmentName = dep.Shortcut, IsDefualtForCurrentUser = dep.Id == defualtDepertmentId };
        }

        /// <summary>
        /// Code and Shortcut are separate department fields. This lookup and GetDepartmentIdName
        /// read the entity without a null check.
        /// </summary>
        public string GetDepartmentCode(int departmentId)
        {
            return _departmentRepository.GetById(departmentId).Code;
        }

        public string GetDepartmentIdName(int departmentId)
        {
            return _departmentRepository.GetById(departmentId).Shortcut;
        }

        public string GetDepartmentIdShortcut(int departmentId)
        {
            var department = _departmentRepository.GetById(departmentId);
            if (department != null)
            {
                return department.Shortcut;
            }
            return string.Empty;
        }

        /// <summary>
        /// Always true for this repository-backed implementation.
        /// </summary>
        public bool HasDepartments()
        {
            return true;
        }
    }
}
