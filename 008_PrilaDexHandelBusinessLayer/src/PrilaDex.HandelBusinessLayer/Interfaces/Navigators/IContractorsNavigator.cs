/*
 * Declares contractor access: creating a new contractor, fetching one by id or by shortcut,
 * listing all, or listing those matching an example contractor.
 */
using System.Collections.Generic;
using PrilaDex.HandelBusinessLayer.Entities;

namespace PrilaDex.HandelBusinessLayer.Interfaces.Navigators
{
    public interface IContractorsNavigator
    {
        Contractor NewContractor();

        Contractor GetContractor(int id);

        Contractor GetContractorByShortcut(string shortcut);

        List<Contractor> GetContractorsLike(Contractor like);

        List<Contractor> GetContractors();
    }
}
