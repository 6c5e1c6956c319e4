/*
 * Implements IDepartmentService with one fixed default department, id 1, named "Main", and
 * consults no repository. Every name or code lookup returns "Main", and HasDepartments reports
 * false.
 */
using System.Collections.Generic;
using Contacts.BusinessLayer.DTOs;
using Contacts.Interfaces.ApplicationServices;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    public class DepartmentApplicationServiceFK : IDepartmentService
    {
        public List<DepartmentDTO> GetDepartments(int userId)
        {
            return new List<DepartmentDTO>() { new DepartmentDTO() { Id = 1, DeprtmentName = "Main", IsDefualtForCurrentUser = true } };
        }

        public DepartmentDTO GetDepartmentById(int departmentId)
        {
            // Echoes the requested id but always reports the name "Main" and the default flag.
            return new DepartmentDTO() { Id = departmentId, DeprtmentName = "Main", IsDefualtForCurrentUser = true};
        }

        public string GetDepartmentCode(int departmentId)
        {
            return "Main";
        }

        public string GetDepartmentIdName(int departmentId)
        {
            return "Main";
        }

        public string GetDepartmentIdShortcut(int departmentId)
        {
            return "Main";
        }

        public bool HasDepartments()
        {
            return false;
        }
    }
}
