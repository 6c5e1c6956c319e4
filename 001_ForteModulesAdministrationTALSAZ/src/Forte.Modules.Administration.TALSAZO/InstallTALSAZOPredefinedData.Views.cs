/*
 * Creates the TALSAZO installation views in the database, one reserved DAL command call per view,
 * and gathers every outcome into a single IResult. When that command is not registered, no view is
 * created and the returned result holds only the existence check.
 */
using System;
using System.Data;

using Lorvomex.Common.Defs;
using Lorvomex.Common.DAL;
using Lorvomex.Common.StructTree.Struct.DataSetStruct;
using Lorvomex.Common.Subjects;

namespace Forte.Modules.Administration.TALSAZO
{
    internal static partial class InstallTALSAZOPredefinedData
    {
        /// <summary>
        /// Utworzenie widoków instalacyjnych TALSAZO (usuwanych przez RemoveViews)
        /// </summary>
        internal static IResult CreateViews()
        {
            var res = CResult.New("Utworzenie widoków TALSAZO");

            bool isExist;
            // The out flag gates all view creation, and the result of the existence check itself
            // is recorded first.
            res.AddAndVerify(DALFRegistration.CommandExists("SCTReservedAnyEntity", "SCTReservedCommandCreateView", out isExist));
            if (isExist)
            {
                try
                {
                    // Views are created in this order. An exception from any call goes to the
                    // catch, so the views after it are not attempted.
                    res.AddAndVerify(CreateView(new ElementsDataTable(), "vFunduszePR"));
                    res.AddAndVerify(CreateView(new DSSubjects.ContractorsDataTable(), "vKh"));
                    res.AddAndVerify(CreateView(new DSSubjects.ContractorsDataTable(), "vKhFK"));
                    res.AddAndVerify(CreateView(new DSSubjects.ContractorsDataTable(), "vAdresyKh"));
                    res.AddAndVerify(CreateView(new DSSubjects.ContractorsDataTable(), "vKontrahenci"));
                    res.AddAndVerify(CreateView(new DSSubjects.EmployeesDataTable(), "vPr"));
                    res.AddAndVerify(CreateView(new DSSubjects.EmployeesDataTable(), "vPrFK"));
                    res.AddAndVerify(CreateView(new DSSubjects.EmployeesDataTable(), "vPracownicy"));
                }
                catch (Exception ex)
                {
                    res.Add(ex);
                }
            }

            return res;
        }

        /// <summary>
        /// Sends the reserved create-view command with the given empty typed table as its entity
        /// and the view name as a string parameter.
        /// </summary>
        private static IResult CreateView(DataTable entity, string viewName)
        {
            var req = new CDALRequest("SCTReservedCommandCreateView", entity);
            req.Parameters.Add(new DALParameter("viewName", DbType.String, viewName));
            return DALFExec.ExecuteCmd(req);
        }
    }
}
