/*
 * Installs and removes the module's predefined setup data. This covers classification definitions
 * and classifications for contractors, employees and goods, ten inactive dimensions added to the
 * sales-invoice classification definition, a department-access permission built on the departments
 * dictionary, a repair of two contractor-kind codes, and the dropping of card-index views. Each
 * method collects the outcome of its steps in a CResult and returns it. The removal methods find
 * what the creation methods made through the same GUID constants, names and operation key, so
 * those values must stay in step. The three sales-invoice dimension methods use DimOrder 0–5, 6–7
 * and 8–9, which together fill the ten dimensions allowed by BIDimsMaxCount.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Lorvomex.Common.Defs;
using Lorvomex.Common.DAL;
using Lorvomex.Common.Users;
using Lorvomex.Common.StructTree;
using Lorvomex.Common.StructTree.Tree;
using Lorvomex.Common.StructTree.Struct;
using Lorvomex.Common.StructTree.Struct.DataSetStruct;

namespace Forte.Modules.Administration.TALSAZO
{
    internal static partial class InstallTALSAZOPredefinedData
    {
        /// <summary>
        /// Utworzenie wymiarów dla faktury sprzedaży
        /// </summary>
        internal static IResult DefineSalesInvoiceDimensions()
        {
            CResult result = new CResult("DefineSalesInvoiceDimensions");
            IClasificationDef def;
            result.CheckAndVerify(FClasifications.GetClasificationDef(new CIdentifier(Constants.m_GuidClassificationDefDocSalesInvoiceGuid)
                , out def));
            // Ten is the total number of dimensions added by this method and its 2nd and 3rd
            // variants combined (orders 0 to 9).
            def.BIDimsMaxCount = 10;
            IDimension dim;
            // The single dim variable is reused for every lookup, so each CClasificationDimension
            // is built from the dimension just loaded, before the next lookup overwrites it.
            result.CheckAndVerify(FDimensions.GetDimension(new CIdentifier(DocumentHmDimensioning.Dimensions.
                JPK_PrzyczynaZwUstawa.Definition.Guid), out dim));
            // Every dimension is added inactive (DimActive false) with an explicit DimOrder; this
            // method uses 0 to 5, and the later methods continue from 6.
            def.ClasificationDimensions.AddRange(new IClasificationDimension[] { new CClasificationDimension(dim) { DimActive = false, DimOrder = 0 } });

            result.CheckAndVerify(FDimensions.GetDimension(new CIdentifier(DocumentHmDimensioning.Dimensions.
                JPK_PrzyczynaZwDyrektywa.Definition.Guid), out dim));
            def.ClasificationDimensions.AddRange(new IClasificationDimension[] { new CClasificationDimension(dim) { DimActive = false, DimOrder = 1 } });
            result.CheckAndVerify(FDimensions.GetDimension(new CIdentifier(DocumentHmDimensioning.Dimensions.
                JPK_PrzyczynaZwInna.Definition.Guid), out dim));
            def.ClasificationDimensions.AddRange(new IClasificationDimension[] { new CClasificationDimension(dim) { DimActive = false, DimOrder = 2 } });
            result.CheckAndVerify(FDimensions.GetDimension(new CIdentifier(DocumentHmDimensioning.Dimensions.
                JPK_DataDopDoUzytku.Definition.Guid), out dim));
            def.ClasificationDimensions.AddRange(new IClasificationDimension[] { new CClasificationDimension(dim) { DimActive = false, DimOrder = 3 } });
            result.CheckAndVerify(FDimensions.GetDimension(new CIdentifier(DocumentHmDimensioning.Dimensions.
                JPK_PrzebiegPojazdu.Definition.Guid), out dim));
            def.ClasificationDimensions.AddRange(new IClasificationDimension[] { new CClasificationDimension(dim) { DimActive = false, DimOrder = 4 } });
            result.CheckAndVerify(FDimensions.GetDimension(new CIdentifier(DocumentHmDimensioning.Dimensions.
                JPK_LiczbaGodzinUzywania.Definition.Guid), out dim));
            def.ClasificationDimensions.AddRange(new IClasificationDimension[] { new CClasificationDimension(dim) { DimActive = false, DimOrder = 5 } });
            // Nothing is persisted until this one save, after all six dimensions have been
            // appended to the loaded definition.
            result.Add(FClasifications.SaveClasificationDef(def));
            return result;
        }
        /// <summary>
        /// Usunięcie definicji klasyfikacji dla faktury sprzedaży
        /// </summary>
        internal static IResult UndefineSalesInvoiceDimensions()
        {
            CResult result = CResult.New("UndefineSalesInvoiceDimensions");
            IList<IIdentifier> ids;
            // The sales-invoice definition is located by its fixed GUID, the same constant the
            // Define methods load it by.
            result.AddAndVerify(FClasifications.GetClasificationsDefsIdsByGuids(new List<Guid>() { Constants.m_GuidClassificationDefDocSalesInvoiceGuid },
                out ids));
            // A null or empty id list means the definition was not found, so nothing is removed
            // and the result is returned as collected so far.
            if (ids != null && ids.Count > 0)
            {
                result.AddAndVerify(FClasifications.RemoveClasificationsDefinitions(ids, true));
            }
            return result;
        }
        /// <summary>
        /// Utworzenie wymiarów dla faktury sprzedaży
        /// </summary>
        internal static IResult DefineSalesInvoiceDimensions2nd()
        {
            CResult result = new CResult("DefineSalesInvoiceDimensions2nd");
            IClasificationDef def;
            result.CheckAndVerify(FClasifications.GetClasificationDef(new CIdentifier(Constants.m_GuidClassificationDefDocSalesInvoiceGuid)
                , out def));
            // The limit is set again to the same value, so this method leaves the definition at
            // ten whether or not the first method ran in this session.
            def.BIDimsMaxCount = 10;
            IDimension dim;
            result.CheckAndVerify(FDimensions.GetDimension(new CIdentifier(DocumentHmDimensioning.Dimensions.
                JPK_OkresFaKorygowanej.Definition.Guid), out dim));
            // Numbering continues at 6, after the 0–5 used by DefineSalesInvoiceDimensions.
            def.ClasificationDimensions.AddRange(new IClasificationDimension[] { new CClasificationDimension(dim) { DimActive = false, DimOrder = 6 } });
            result.CheckAndVerify(FDimensions.GetDimension(new CIdentifier(DocumentHmDimensioning.Dimensions.
                JPK_TransakcjaTrojstronna.Definition.Guid), out dim));
            def.ClasificationDimensions.AddRange(new IClasificationDimension[] { new CClasificationDimension(dim) { DimActive = false, DimOrder = 7 } });
            result.Add(FClasifications.SaveClasificationDef(def));
            return result;
        }
        /// <summary>
        /// Utworzenie wymiarów dla faktury sprzedaży
        /// </summary>
        internal static IResult DefineSalesInvoiceDimensions3rd()
        {
            CResult result = new CResult("DefineSalesInvoiceDimensions3rd");
            IClasificationDef def;
            result.CheckAndVerify(FClasifications.GetClasificationDef(new CIdentifier(Constants.m_GuidClassificationDefDocSalesInvoiceGuid)
                , out def));
            def.BIDimsMaxCount = 10;
            IDimension dim;
            result.CheckAndVerify(FDimensions.GetDimension(new CIdentifier(DocumentHmDimensioning.Dimensions.
                JPK_MarzaTurystyka.Definition.Guid), out dim));
            // Orders 8 and 9 complete the ten positions allowed by BIDimsMaxCount.
            def.ClasificationDimensions.AddRange(new IClasificationDimension[] { new CClasificationDimension(dim) { DimActive = false, DimOrder = 8 } });
            result.CheckAndVerify(FDimensions.GetDimension(new CIdentifier(DocumentHmDimensioning.Dimensions.
                JPK_MarzaTowary.Definition.Guid), out dim));
            def.ClasificationDimensions.AddRange(new IClasificationDimension[] { new CClasificationDimension(dim) { DimActive = false, DimOrder = 9 } });
            result.Add(FClasifications.SaveClasificationDef(def));
            return result;
        }
        /// <summary>
        /// Utworzenie definicji klasyfikacji
        /// </summary>
        internal static IResult CreateDefClasifications()
        {
            CResult result = new CResult("CreateDefClasifications");

            // definicja klasyfikacji kontrahentów
            CClasificationDef def = new CClasificationDef();
            def.Application = Constants.CsAPPLICATION_NAME;
            def.Description = "Definicja klasyfikacji kontrahentów - TALSAZO";
            def.Name = "Definicja klasyfikacji kontrahentów - TALSAZO";
            def.Owner = Constants.CsAPPLICATION_NAME;
            // The fixed GUID in the identifier is what RemoveDefClasifications later uses to find
            // this definition.
            def.Id = new CIdentifier(-1, Constants.m_GuidClasificationDefKhGuid);
            def.BIDimsMaxCount = 10; 
            // The definition is saved before the classification is created, because the
            // classification is constructed with a reference to it.
            result.Add(FClasifications.SaveClasificationDef(def));
            // The contractor classification is bound to the contractor classification table
            // through its "Id" column, with SaveDictValues switched on. The GUID constant goes
            // through ToString and back into a Guid, which yields an equal value.
            var cls = new CClasification(new CIdentifier(new Guid(Constants.m_GuidClasificationKhGuid.ToString()))
                , def, "Klasyfikacja kontrahentów", "Klasyfikacja kontrahentów"
                , "kontrahenci", "Contractors", Constants.CsAPPLICATION_NAME
                , true, "Id", Constants.CsClasificationKhTableName, null)
            { SaveDictValues = true };
            result.Add(FClasifications.AddClasification(cls, false));

            // definicja klasyfikacji pracowników
            def = new CClasificationDef();
            def.Application = Constants.CsAPPLICATION_NAME;
            def.Description = "Definicja klasyfikacji pracowników - TALSAZO";
            def.Name = "Definicja klasyfikacji pracowników - TALSAZO";
            def.Owner = Constants.CsAPPLICATION_NAME;
            def.Id = new CIdentifier(-1, Constants.m_GuidClasificationDefPrGuid);
            // Unlike the contractor and goods definitions, the employee definition is saved
            // without setting BIDimsMaxCount.
            result.Add(FClasifications.SaveClasificationDef(def));
            IIdentifier clsId = null;
            // The employee classification is added through the overload that takes the definition
            // id and text fields. The clsId it returns is not read afterwards.
            result.Add(FClasifications.AddClasification(def.Id, new Guid(Constants.m_GuidClasificationPrGuid.ToString())
                , "Klasyfikacji pracowników - TALSAZO", "Klasyfikacji pracowników - TALSAZO", "pracownicy"
                , "Employees", false, out clsId));

            // definicja klasyfikacji towarów
            def = new CClasificationDef();
            def.Application = Constants.CsAPPLICATION_NAME;
            def.Description = "Definicja klasyfikacji towarów - TALSAZO";
            def.Name = "Definicja klasyfikacji towarów - TALSAZO";
            def.Owner = Constants.CsAPPLICATION_NAME;
            def.Id = new CIdentifier(-1, Constants.m_GuidClasificationDefTwGuid);
            def.BIDimsMaxCount = 10; 
            result.Add(FClasifications.SaveClasificationDef(def));
            // The goods classification is keyed by "ElementId" on the goods classification table,
            // whereas the contractor classification uses "Id".
            cls = new CClasification(new CIdentifier(new Guid(Constants.m_GuidClasificationTwGuid.ToString()))
                , def, "Klasyfikacja towarów - TALSAZO", "Klasyfikacja towarów - TALSAZO"
                , "towary", "Elements", Constants.CsAPPLICATION_NAME
                , true, "ElementId", Constants.CsClasificationTwTableName, null)
            { SaveDictValues = true };
            result.Add(FClasifications.AddClasification(cls, false));
            // The return values of these two calls are not added to result, so among the three
            // nested creators only the offer classifications' outcome reaches the caller.
            CreateDefDocClassifications();
            CreateDefPosClassifications();
            result.Add(CreateOfferClassifications());

            return result;
        }
        /// <summary>
        /// Usunięcie klasyfikacji
        /// </summary>
        internal static IResult RemoveClasifications()
        {
            CResult result = new CResult("RemoveClasifications");
            try
            {
                // These are the same three classification GUIDs that CreateDefClasifications
                // assigns, so only those classifications are matched.
                List<Guid> guids = new List<Guid>() { Constants.m_GuidClasificationKhGuid, Constants.m_GuidClasificationPrGuid
                    , Constants.m_GuidClasificationTwGuid };
                IList<IIdentifier> clsIds;
                result.AddAndVerify(FClasifications.GetClasificationsIdsByGuids(guids, out clsIds));
                result.AddAndVerify(FClasifications.RemoveClasifications(clsIds));
            }
            catch (Exception ex)
            {
                // An exception is recorded in the result instead of propagating, so the caller
                // sees the failure only through the returned IResult.
                result.Add(ex);
            }
            return result;
        }
        /// <summary>
        /// Usunięcia definicji klasyfikacji
        /// </summary>
        internal static IResult RemoveDefClasifications()
        {
            CResult result = new CResult("RemoveDefClasifications");
            try
            {
                // These are the definition GUIDs, not the classification GUIDs; classifications
                // are removed separately by RemoveClasifications.
                List<Guid> guids = new List<Guid>() { Constants.m_GuidClasificationDefKhGuid, Constants.m_GuidClasificationDefPrGuid
                    , Constants.m_GuidClasificationDefTwGuid };
                IList<IIdentifier> clsDefIds;
                result.AddAndVerify(FClasifications.GetClasificationsDefsIdsByGuids(guids, out clsDefIds));
                result.AddAndVerify(FClasifications.RemoveClasificationsDefinitions(clsDefIds, true));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        /// <summary>
        /// Utworzenie informacji o uprawnieniu dostępu do działów
        /// </summary>
        internal static IResult CreateDepartmentsPerm()
        {
            CResult result = new CResult("CreateDepartmentsPerm");
            IDict d;
            // If the departments dictionary is missing, an exception is thrown. This method has no
            // try/catch, so the exception reaches the caller, unlike in RemoveDepartmentsPerm.
            SCTUtility.Verify(FDicts.GetDictByGuid(Constants.dictDzialy, out d));
            if (d == null) throw new Exception("Nie odnaleziono słownika 'Działy firmy'");
            ITree tree;
            // A new tree is created, given the fixed treeDzialy identifier and saved.
            // RemoveDepartmentsPerm finds it by the name "Dostęp do działów", so that name must
            // not change independently.
            result.Check(FTree.NewTree(out tree));
            tree.Id = new CIdentifier(Constants.treeDzialy);
            tree.Name = "Dostęp do działów";
            result.Check(FTree.SaveTree(tree));
            // The dictionary's element kind is secured with an empty operation list. The access
            // operation is added separately in the next step.
            result.Add(FPermissions.SecureElementKind(d.Id, "Dostęp do działów", "Dostęp do działów", new IOperation[] { }));
            IOperation permOp;
            // The key "doc_sec_Dostęp do działów" must match the one RemoveDepartmentsPerm looks
            // up. The operation is tied to the dictionary through its Shortcut.
            result.Add(FEKOperations.AddOperation("doc_sec_Dostęp do działów", "Dostęp do działów", d.Shortcut, out permOp));
            return result;
        }
        /// <summary>
        /// Usunięcie uprawnienia dostępu do działów
        /// </summary>
        internal static IResult RemoveDepartmentsPerm()
        {
            CResult result = new CResult("Usunięcie operacji / uprawnienia dostępu do działów");
            try
            {
                IDict d;
                result.AddAndVerify(FDicts.GetDictByGuid(Constants.dictDzialy, out d));
                // When the dictionary cannot be found, no permission or tree removal is attempted.
                if (d != null)
                {
                    IOperation perm;
                    result.AddAndVerify(FEKOperations.GetOperation("doc_sec_Dostęp do działów", out perm));
                    IElementKind ek;
                    result.AddAndVerify(FElementKind.GetElementKind(d.Id, out ek));
                    List<IOperation> permSlave;
                    // Every operation registered for the element kind is gathered and passed to
                    // UnsecureElementKind, not only the one created by CreateDepartmentsPerm.
                    result.AddAndVerify(FEKOperations.GetAllOperationsForElementKind(ek.Id, out permSlave));
                    result.AddAndVerify(FPermissions.UnsecureElementKind(ek, "Dostęp do działów", permSlave));
                    IIdentifier treeId;
                    result.AddAndVerify(FTree.GetTreeByName("Dostęp do działów", out treeId));
                    // The tree is removed only when a tree with that name was found. A null or
                    // empty id means it is already gone.
                    if (!CIdentifier.IsNullOrEmpty(treeId))
                    {
                        result.AddAndVerify(FTree.RemoveTree(treeId));
                    }
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        /// <summary>
        /// Poprawka uzupełnienia rodzajów w kartotece kontrahentów
        /// </summary>
        internal static IResult RepairKHRodzKod(int rodzajKHintId, int rodzajPRintId)
        {
            CResult result = new CResult("CreateDepartmentsPerm");
            // A negative id means "leave that kind unchanged". For example, (5, -1) sets only row
            // 3100 to "5", and (-1, -1) returns at once without touching the database.
            if (rodzajKHintId < 0 && rodzajPRintId < 0)
                return result;
            try
            {
                List<int> ids = new List<int>();
                // Only the two contractor-table rows with ids 3100 and 3160 are ever read or
                // changed.
                ids.Add(3100);
                ids.Add(3160);
                TALSAZO_DS Ds = new TALSAZO_DS();
                // The entities of the typed dataset are registered before the DAL read request
                // that uses Ds.KH.
                result.Check(DALFRegistration.RegisterEntitiesDefault(Ds, false));
                IDALResult dalRes = DALFExec.ExecuteCmd(DALMaker.MakeReadRequest(
                    Ds.KH, new CCondition(Ds.KH.idColumn, SSOperationType.In, ids)));
                result.Check(dalRes);
                // If registration or the read failed, the method stops before any row is inspected
                // or saved.
                if (result.Error) return result;
                bool changed = false;
                foreach(TALSAZO_DS.KHRow row in Ds.KH.Rows)
                {
                    // kod is compared with the string form of the id, so a row that already holds
                    // the same value, for example "5" for 5, is not marked as changed.
                    if(row.id == 3100 && rodzajKHintId >= 0 && row.kod != rodzajKHintId.ToString())
                    {
                        row.kod = rodzajKHintId.ToString();
                        changed = true;
                    }
                    if (row.id == 3160 && rodzajPRintId >= 0 && row.kod != rodzajPRintId.ToString())
                    {
                        row.kod = rodzajPRintId.ToString();
                        changed = true;
                    }
                }
                // The reserved save command runs only when at least one row actually changed, so
                // an up-to-date table is not written.
                if (changed)
                {
                    result.Add(DALFExec.ExecuteCmd("SCTReservedCommandSave", Ds.KH));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        /// <summary>
        /// Usunięcie widoków kartotek
        /// </summary>
        internal static IResult DropOldCardIndexViews()
        {
            CResult result = new CResult("Usunięcie starych widoków kartotek");
            try
            {
                // The reserved drop-view command is given an ElementsDataTable as its entity. The
                // view to drop, "ProductListInfos", is passed by name in the viewName parameter.
                CDALRequest req = new CDALRequest("SCTReservedCommandDropView", new ElementsDataTable());
                req.Parameters.Add(new DALParameter("viewName", DbType.String, "ProductListInfos"));
                result.AddAndVerify(DALFExec.ExecuteCmd(req));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        /// <summary>
        /// Usunięcie widoków kartotek
        /// </summary>
        internal static IResult RemoveCardIndexViews()
        {
            CResult result = new CResult("RemoveCardIndexViews");
            try
            {
                // The named command runs against a DataTable called "SCTReservedAnyEntity".
                // CreateParametersForColumns is turned off, so no parameters are built from that
                // table's columns.
                var res = new CDALRequest("NonQuery_RemoveCardIndexViews_SA", new DataTable("SCTReservedAnyEntity"));
                res.CreateParametersForColumns = false;
                // The result of the command is added without verification. Exceptions thrown while
                // it runs are caught below and recorded in the result.
                result.Add(DALFExec.ExecuteCmd(res));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
    }
}
