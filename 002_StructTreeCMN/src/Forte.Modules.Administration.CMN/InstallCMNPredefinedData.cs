/*
 * Runs one non-query DAL request, picked by its request ID, and returns that request's outcome
 * inside a result object named after the method.
 */
namespace Forte.Modules.Administration.CMN
{
    using Lorvomex.Common.Defs;
    using Lorvomex.Common.DAL;
    using System.Data;

    /// <summary>
    /// Zapisywanie wstępnych ustawień w bazie
    /// </summary>
    static class InstallCMNPredefinedData
    {
        #region Wstępne ustawienia w bazie

        /// <summary>
        /// Czyszczenie aktywnych ustawień pulpitu
        /// </summary>
        internal static IResult ClearActiveDesktopSettings()
        {
            CResult result = new CResult("ClearActiveDesktopSettings");

            // The DataTable has a name but no rows, and the remaining arguments are null or
            // default.
            CDALRequest _req = new CDALRequest(/*Request ID*/ "NonQuery_ClearActiveDesktopSettings",
                new DataTable("SCTReservedAnyEntity"), null, null, null, null, default(ResultSetModifiers));

            // The command's result is added to the wrapper rather than returned directly.
            result.Add(DALFExec.ExecuteCmd(_req));
            return result;
        }
        #endregion Wstępne ustawienia w bazie

    }
}
