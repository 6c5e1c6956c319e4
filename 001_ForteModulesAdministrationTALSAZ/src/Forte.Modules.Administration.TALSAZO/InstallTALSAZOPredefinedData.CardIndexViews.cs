/*
 * Runs a series of named non-query commands through the data access layer that, by their names,
 * build card-index list views and a document form view. Each method gathers every outcome in a
 * CResult and returns it; exceptions inside the try are added to the result. CreateCardIndexViews
 * first looks up an element kind whose integer ID parametrises the two product commands, and
 * returns early if that lookup reports an error. Later commands still run when an earlier one
 * reports an error, because their results are only added.
 */
using System;
using System.Data;
using Lorvomex.Common.Current;
using Lorvomex.Common.DAL;
using Lorvomex.Common.Defs;
using Lorvomex.Common.StructTree.Struct;
using Lorvomex.Common.Subjects;
using Lorvomex.Common.Users;
using Lorvomex.Modules.Administration.Install.External;
using Lorvomex.Modules.Administration.Install.External.PredefinedData;
using Lorvomex.Modules.Administration.Install.External.PredefinedData.Classifications;
using Lorvomex.Modules.Administration.Install.External.PredefinedData.Dictionaries;
using Lorvomex.Modules.Administration.Install.External.PredefinedData.Groups;
using Lorvomex.Modules.Administration.Install.External.PredefinedData.Messages;
using Lorvomex.Common.Licencing;
using Lorvomex.Common.Application;
using Lorvomex.Modules.Administration.Install.External.PredefinedData.Subjects;
namespace Forte.Modules.Administration.TALSAZO
{
    static partial class InstallTALSAZOPredefinedData
    {
        #region Internal methods

        internal static IResult CreateCardIndexViews()
        {
            CResult lResult = new CResult("CreateCardIndexViews");

            try
            {
                IElementKind lElementKind = null;


                // The GUID is the same value as Constants.dictTW. Returning here skips every
                // command, since the product commands below need lElementKind.Id.IntId.
                if (lResult.Add(FElementKind.GetElementKind(new CIdentifier(new Guid("E9BD9EFF-1D12-46A5-94AE-56A4805AF519")), out lElementKind)).Error)
                    return lResult;


                // The element kind's integer ID is passed as the Int32 input parameter
                // ElementKindId.
                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreateProductsCardIndexView_SA", new DataTable("SCTReservedAnyEntity"), new DALParameter("ElementKindId", DbType.Int32, lElementKind.Id.IntId, ParameterDirection.Input)) { CreateParametersForColumns = false }));

                // The second product command takes the same ElementKindId parameter as the first.
                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreateProductsCardIndexView2_SA", new DataTable("SCTReservedAnyEntity"), new DALParameter("ElementKindId", DbType.Int32, lElementKind.Id.IntId, ParameterDirection.Input)) { CreateParametersForColumns = false }));

                // This and the remaining commands take no parameters; each result is added without
                // checking it, so the next command runs anyway.
                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreateSaleDocumentsCardIndexView_SA", new DataTable("SCTReservedAnyEntity")) { CreateParametersForColumns = false }));

                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreatePurchaseCardIndexView_SA", new DataTable("SCTReservedAnyEntity")) { CreateParametersForColumns = false }));

                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreateInventoryDocumentsCardIndexView_SA", new DataTable("SCTReservedAnyEntity")) { CreateParametersForColumns = false }));

                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreateDeliveryDocumentsCartIndexView_SA", new DataTable("SCTReservedAnyEntity"), new DALParameter[] { }) { CreateParametersForColumns = false }));

                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreateForeignOrdersCardIndexView_SA", new DataTable("SCTReservedAnyEntity")) { CreateParametersForColumns = false }));

                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreateOwnOrdersCardIndexView_SA", new DataTable("SCTReservedAnyEntity")) { CreateParametersForColumns = false }));

                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreateReservationDocumentsCardIndexView_SA", new DataTable("SCTReservedAnyEntity")) { CreateParametersForColumns = false }));

                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreatePaymentsCardIndexView_SA", new DataTable("SCTReservedAnyEntity")) { CreateParametersForColumns = false }));

            }
            catch (Exception lEx)
            {
                // An exception from any call ends the sequence here, so the commands after it do
                // not run, and it is recorded in the result.
                lResult.Add(lEx);
            }

            // Callers must inspect the returned result, since errors are reported through it.
            return lResult;
        }


        /// <summary>
        /// Runs the single contractors command in the same collect-and-return pattern as
        /// CreateCardIndexViews.
        /// </summary>
        internal static IResult CreateDocumentFormsViews()
        {
            CResult lResult = new CResult("CreateDocumentFormsViews");

            try
            {
                lResult.Add(DALFExec.ExecuteCmd(new CDALRequest("NonQuery_CreateContractorsView_SA", new DataTable("SCTReservedAnyEntity")) { CreateParametersForColumns = false }));
            }
            catch (Exception lEx)
            {
                // A thrown exception is recorded in the result instead of propagating to the
                // caller.
                lResult.Add(lEx);
            }

            return lResult;
        }


        #endregion
    }
}
