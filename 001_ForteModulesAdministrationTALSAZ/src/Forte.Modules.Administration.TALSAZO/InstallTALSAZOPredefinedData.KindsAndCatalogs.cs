/*
 * Sets up and removes the predefined contractor and employee dictionary data: kind, catalog and
 * empty-marker elements, default dimension attributes, classification rows and database views.
 * Each method builds a CResult, collects sub-results into it and catches exceptions from its main
 * body into it, so callers learn the outcome from the returned IResult. SetDefaultDims finds or
 * creates six dictionary elements and hands their GUIDs to a named non-query. The four Remove…
 * methods each resolve a classification table name, build a quoted GUID list and run a named
 * non-query. The uninstall method calls the catalog variants before removing the matching
 * dictionary elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;

using Lorvomex.Common.Defs;
using Lorvomex.Common.DAL;
using Lorvomex.Common.StructTree.Struct;
using Lorvomex.Common.StructTree.Struct.DataSetStruct;
using Lorvomex.Common.Subjects;
using Lorvomex.Common.Subjects.Contractors;
using Lorvomex.Common.Subjects.Employees;
using Lorvomex.Common.Dictionaries;

namespace Forte.Modules.Administration.TALSAZO
{
    internal static partial class InstallTALSAZOPredefinedData
    {
        #region ZakończenieInstalacjiData

        /// <summary>
        /// Uninstalls the contractor and employee catalog elements in two passes that follow the
        /// same order. Each pass looks up the numeric dictionary id from its GUID constant and
        /// collects the element containers. It then clears those catalogs through
        /// RemoveContractorCatalogs or RemoveEmployeesCatalogs, using each container's sguid, and
        /// only after that removes the elements themselves with UninstallElements.
        /// </summary>
        internal static IResult FinishUninstallTalsazoDictionariesElements()
        {
            var res = CResult.New("Deinstalacja elementów TALSAZO ze słowników");
            try
            {
                int dictId;
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictkatalKh, out dictId));

                // The same list feeds both the GUID projection and UninstallElements, so both
                // calls work on the same set of catalog elements.
                List<PrilaDex.ElementDataContainer> containersKh = _Zbierz_KatKh();
                res.AddAndVerify(RemoveContractorCatalogs(containersKh.Select(r => r.sguid)));
                res.AddAndVerify(UninstallElements(new CIdentifier(dictId, Constants.dictkatalKh), containersKh, "katalogów kontrahenta"));
                // dictId is reused: the employee catalog lookup overwrites it before the second
                // CIdentifier is built.
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictkatalPr, out dictId));
                List<PrilaDex.ElementDataContainer> containersPr = _Zbierz_KatPr();
                res.AddAndVerify(RemoveEmployeesCatalogs(containersPr.Select(r => r.sguid)));
                res.AddAndVerify(UninstallElements(new CIdentifier(dictId, Constants.dictkatalPr), containersPr, "katalogów pracownika"));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>
        /// Drops eight views by name through the reserved drop-view command, but only when that
        /// command is registered for SCTReservedAnyEntity. When it is not registered, the result is
        /// returned with no views touched. Each drop is preceded by a titled sub-result, so a
        /// failure can be traced to a specific view.
        /// </summary>
        internal static IResult RemoveViews()
        {
            var res = CResult.New("Usunięcie widoków TALSAZO");

            bool isExist;
            // This check sits outside the try block, so an exception thrown from it is not caught
            // in this method and reaches the caller.
            res.AddAndVerify(DALFRegistration.CommandExists("SCTReservedAnyEntity", "SCTReservedCommandDropView", out isExist));
            if (isExist)
            {
                try
                {
                    res.Add(CResult.New("Usunięcie widoku vFunduszePR"));
                    // Every request uses the same command and a single viewName parameter. Only
                    // the data table passed to CDALRequest changes: elements for vFunduszePR,
                    // contractors for vKh, vKhFK, vAdresyKh and vKontrahenci, and employees for
                    // vPr, vPrFK and vPracownicy.
                    var req = new CDALRequest("SCTReservedCommandDropView", new ElementsDataTable());
                    req.Parameters.Add(new DALParameter("viewName", System.Data.DbType.String, "vFunduszePR"));
                    res.AddAndVerify(DALFExec.ExecuteCmd(req));

                    res.Add(CResult.New("Usunięcie widoku vKh"));
                    req = new CDALRequest("SCTReservedCommandDropView", new DSSubjects.ContractorsDataTable());
                    req.Parameters.Add(new DALParameter("viewName", System.Data.DbType.String, "vKh"));
                    res.AddAndVerify(DALFExec.ExecuteCmd(req));

                    res.Add(CResult.New("Usunięcie widoku vKhFK"));
                    req = new CDALRequest("SCTReservedCommandDropView", new DSSubjects.ContractorsDataTable());
                    req.Parameters.Add(new DALParameter("viewName", System.Data.DbType.String, "vKhFK"));
                    res.AddAndVerify(DALFExec.ExecuteCmd(req));

                    res.Add(CResult.New("Usunięcie widoku vAdresyKh"));
                    req = new CDALRequest("SCTReservedCommandDropView", new DSSubjects.ContractorsDataTable());
                    req.Parameters.Add(new DALParameter("viewName", System.Data.DbType.String, "vAdresyKh"));
                    res.AddAndVerify(DALFExec.ExecuteCmd(req));

                    res.Add(CResult.New("Usunięcie widoku vKontrahenci"));
                    req = new CDALRequest("SCTReservedCommandDropView", new DSSubjects.ContractorsDataTable());
                    req.Parameters.Add(new DALParameter("viewName", System.Data.DbType.String, "vKontrahenci"));
                    res.AddAndVerify(DALFExec.ExecuteCmd(req));

                    res.Add(CResult.New("Usunięcie widoku vPr"));
                    req = new CDALRequest("SCTReservedCommandDropView", new DSSubjects.EmployeesDataTable());
                    req.Parameters.Add(new DALParameter("viewName", System.Data.DbType.String, "vPr"));
                    res.AddAndVerify(DALFExec.ExecuteCmd(req));

                    res.Add(CResult.New("Usunięcie widoku vPrFK"));
                    req = new CDALRequest("SCTReservedCommandDropView", new DSSubjects.EmployeesDataTable());
                    req.Parameters.Add(new DALParameter("viewName", System.Data.DbType.String, "vPrFK"));
                    res.AddAndVerify(DALFExec.ExecuteCmd(req));

                    res.Add(CResult.New("Usunięcie widoku vPracownicy"));
                    req = new CDALRequest("SCTReservedCommandDropView", new DSSubjects.EmployeesDataTable());
                    req.Parameters.Add(new DALParameter("viewName", System.Data.DbType.String, "vPracownicy"));
                    res.AddAndVerify(DALFExec.ExecuteCmd(req));
                }
                catch (Exception ex)
                {
                    // An exception from any drop skips the drops that follow it in the sequence
                    // and is recorded in the result.
                    res.Add(ex);
                }
            }

            return res;
        }

        /// <summary>
        /// Makes sure the default contractor and employee dimension elements exist and registers
        /// them. It looks up six elements by shortcut: the empty markers "0", the catalogs "2100"
        /// and "2160", and the kinds "Kontrahenci" and "Pracownicy". It creates any that are
        /// missing and stores them as default dimension attributes. It then runs
        /// NonQuery_SetDimsForKhAndPr with their GUIDs and both classification table names. The out
        /// parameters return the integer ids of the two kind elements.
        /// </summary>
        internal static IResult SetDefaultDims(out int rodzajKHintId, out int rodzajPRintId)
        {
            var res = new CResult("SetDefaultDims");
            // Both out values start at -1, and that is what the caller sees if an exception is
            // thrown before the kind elements are resolved, for example when the first lookup
            // fails.
            rodzajKHintId = -1;
            rodzajPRintId = -1;
            try
            {
                IElement elementKHnone;
                // A null out element from any of these lookups is treated as missing and is
                // created further down.
                SCTUtility.Verify(FElements.GetElementByShortcut("0", new CIdentifier(Constants.dictznacznKh), false, out elementKHnone));
                IElement elementPRnone;
                SCTUtility.Verify(FElements.GetElementByShortcut("0", new CIdentifier(Constants.dictznacznPr), false, out elementPRnone));
                IElement elementKH, elementPR, elementKHKat;
                SCTUtility.Verify(FElements.GetElementByShortcut("2100", new CIdentifier(Constants.dictkatalKh), false, out elementKHKat));
                IElement elementPRKat;
                SCTUtility.Verify(FElements.GetElementByShortcut("2160", new CIdentifier(Constants.dictkatalPr), false, out elementPRKat));

                SCTUtility.Verify(FElements.GetElementByShortcut("Kontrahenci", new CIdentifier(Constants.dictrodzKh), false, out elementKH));
                SCTUtility.Verify(FElements.GetElementByShortcut("Pracownicy", new CIdentifier(Constants.dictrodzPr), false, out elementPR));

                // Before a new employee kind is created, the dictionary is scanned for an element
                // titled "Pracownicy" plus exactly one whitespace character, which is the title
                // shape this method gives new kinds. Such an element only lacks the shortcut, so
                // it is repaired instead of duplicated.
                if (elementPR == null)
                {
                    #region kolejny element
                    // Sprawdzenie czy element o nazwie Pracownicy<spacja> istnieje
                    {
                        DREnumerable<CElement> container;
                        SCTUtility.Verify(FElements.GetElements(new CIdentifier(Constants.dictrodzPr), out container));
                        foreach (var element in container)
                        {
                            if ((element.Title.Length == 10 + 1)
                                 && (element.Title.Substring(0, 10) == "Pracownicy")
                                 && char.IsWhiteSpace(element.Title[10]))
                            {
                                elementPR = element;
                                break;
                            }
                        }
                        // The enumerable is disposed once the scan ends, whether or not a match
                        // was found.
                        container.Dispose();
                    }
                    #endregion
                    if (elementPR != null)
                    {
                        // Giving the found element the expected shortcut lets the next
                        // GetElementByShortcut("Pracownicy", ...) find it directly, so this title
                        // search is not needed again.
                        elementPR.Shortcut = "Pracownicy";
                        SCTUtility.Verify(FElements.SaveElement(elementPR));
                    }
                    else
                    {
                        #region nowy element
                        IElement newElementPr;
                        SCTUtility.Verify(FElements.NewElement(out newElementPr));
                        newElementPr.ElementKind = new CIdentifier(Constants.dictrodzPr);
                        newElementPr.Shortcut = "Pracownicy";
                        // The title ends in a non-breaking space, which the whitespace check above
                        // accepts. On a later run this element can therefore still be found by
                        // title if its shortcut no longer matches.
                        newElementPr.Title = "Pracownicy\u00A0";
                        newElementPr.Active = true;
                        SCTUtility.Verify(FElements.SaveElement(newElementPr));
                        elementPR = newElementPr;
                        #endregion nowy element
                    }
                } // if (null == elementPR)
                // Same find, repair or create sequence as for employees, run against the
                // contractor kind dictionary. "Kontrahenci" has 11 letters, so the expected title
                // length is 12 and the whitespace check looks at index 11.
                if (null == elementKH)
                {
                    #region kolejny element
                    // Sprawdzenie czy element o nazwie Kontrahenci<spacja> istnieje
                    {
                        DREnumerable<CElement> container;
                        SCTUtility.Verify(FElements.GetElements(new CIdentifier(Constants.dictrodzKh), out container));
                        foreach (var element in container)
                        {
                            if ((element.Title.Length == 11 + 1)
                                 && (element.Title.Substring(0, 11) == "Kontrahenci")
                                 && char.IsWhiteSpace(element.Title[11]))
                            {
                                elementKH = element;
                                break;
                            }
                        }
                        container.Dispose();
                    }
                    #endregion
                    if (null != elementKH)
                    {
                        elementKH.Shortcut = "Kontrahenci";
                        SCTUtility.Verify(FElements.SaveElement(elementKH));
                    }
                    else
                    {
                        #region nowy element
                        IElement newElementKh;
                        SCTUtility.Verify(FElements.NewElement(out newElementKh));
                        newElementKh.ElementKind = new CIdentifier(Constants.dictrodzKh);
                        newElementKh.Shortcut = "Kontrahenci";
                        newElementKh.Title = "Kontrahenci\u00A0";
                        newElementKh.Active = true;
                        SCTUtility.Verify(FElements.SaveElement(newElementKh));
                        elementKH = newElementKh;
                        #endregion nowy element
                    }
                } // if (null == elementKH)
                // The catalogs and the ".pusty" empty markers are created directly when their
                // shortcut lookup finds nothing. Unlike the kinds, no title search is done first.
                if (null == elementPRKat)
                {
                    IElement newElementPrKat;
                    SCTUtility.Verify(FElements.NewElement(out newElementPrKat));
                    newElementPrKat.ElementKind = new CIdentifier(Constants.dictkatalPr);
                    newElementPrKat.Shortcut = "2160";
                    newElementPrKat.Title = "Pracownicy";
                    newElementPrKat.Description = "Pracownicy";
                    newElementPrKat.Active = true;
                    SCTUtility.Verify(FElements.SaveElement(newElementPrKat));
                    elementPRKat = newElementPrKat;
                }// if (null == elementPRKat)
                if (null == elementKHKat)
                {
                    IElement newElementKhKat;
                    SCTUtility.Verify(FElements.NewElement(out newElementKhKat));
                    newElementKhKat.ElementKind = new CIdentifier(Constants.dictkatalKh);
                    newElementKhKat.Shortcut = "2100";
                    newElementKhKat.Title = "Kontrahenci";
                    newElementKhKat.Description = "Kontrahenci";
                    newElementKhKat.Active = true;
                    SCTUtility.Verify(FElements.SaveElement(newElementKhKat));
                    elementKHKat = newElementKhKat;
                }// if (null == elementKHKat)
                if (null == elementPRnone)
                {
                    IElement newElementPrNone;
                    SCTUtility.Verify(FElements.NewElement(out newElementPrNone));
                    newElementPrNone.ElementKind = new CIdentifier(Constants.dictznacznPr);
                    newElementPrNone.Shortcut = "0";
                    newElementPrNone.Title = ".pusty";
                    newElementPrNone.Description = ".pusty";
                    newElementPrNone.Active = true;
                    SCTUtility.Verify(FElements.SaveElement(newElementPrNone));
                    elementPRnone = newElementPrNone;
                }// if (null == elementPRnone)
                if (null == elementKHnone)
                {
                    IElement newElementKhNone;
                    SCTUtility.Verify(FElements.NewElement(out newElementKhNone));
                    newElementKhNone.ElementKind = new CIdentifier(Constants.dictznacznKh);
                    newElementKhNone.Shortcut = "0";
                    newElementKhNone.Title = ".pusty";
                    newElementKhNone.Description = ".pusty";
                    newElementKhNone.Active = true;
                    SCTUtility.Verify(FElements.SaveElement(newElementKhNone));
                    elementKHnone = newElementKhNone;
                }// if (null == elementKHnone)

                // After the blocks above, both kind elements are set, but their Id may still be
                // null; in that case the matching out value stays -1.
                if ((null != elementKH) && (null != elementKH.Id))
                    rodzajKHintId = elementKH.Id.IntId;
                if ((null != elementPR) && (null != elementPR.Id))
                    rodzajPRintId = elementPR.Id.IntId;
                // These calls read the Id of all six elements, so they depend on every element
                // having been found or saved above. The last three arguments are passed as null.
                SCTUtility.Verify(FEmployees.SetDefaultDimAttrs(elementPRnone.Id, elementPR.Id, elementPRKat.Id, null, null, null));
                SCTUtility.Verify(FContractors.SetDefaultDimAttrs(elementKHnone.Id, elementKH.Id, elementKHKat.Id, null, null, null));
                // Only the eight listed parameters are given explicitly, with
                // CreateParametersForColumns turned off on the request. Each element is passed as
                // the string form of its GuidId.
                const string strquery__ = "NonQuery_SetDimsForKhAndPr";
                string strrodzKH__ = "";
                string strrodzPR__ = "";

                IIdentifier clasificationId;
                // clasificationId is reused: it first holds the contractor classification, which
                // gives ClassTableKH. It is then overwritten with the employee classification,
                // which gives ClassTablePR. These table names go through res.CheckAndVerify, while
                // the earlier lookups use SCTUtility.Verify.
                SCTUtility.Verify(FContractors.GetContractorsClasificationId(out clasificationId));
                res.CheckAndVerify(FClasifications.GetClasificationTableFullName(clasificationId, out strrodzKH__));
                SCTUtility.Verify(FEmployees.GetEmployeesClasificationId(out clasificationId));
                res.CheckAndVerify(FClasifications.GetClasificationTableFullName(clasificationId, out strrodzPR__));

                var dalRes = DALFExec.ExecuteCmd(
                    new CDALRequest(strquery__, new DataTable("SCTReservedAnyEntity"), 
                                    parameters: new DALParameter[] 
                                    {
                                        new DALParameter("ClassTablePR", DbType.String, strrodzPR__, ParameterDirection.Input),
                                        new DALParameter("ClassTableKH", DbType.String, strrodzKH__, ParameterDirection.Input),
                                        new DALParameter("znacznPR", DbType.String, elementPRnone.Id.GuidId.ToString(), ParameterDirection.Input),
                                        new DALParameter("rodzajPR", DbType.String, elementPR.Id.GuidId.ToString(), ParameterDirection.Input),
                                        new DALParameter("kataloPR", DbType.String, elementPRKat.Id.GuidId.ToString(), ParameterDirection.Input),
                                        new DALParameter("znacznKH", DbType.String, elementKHnone.Id.GuidId.ToString(), ParameterDirection.Input),
                                        new DALParameter("rodzajKH", DbType.String, elementKH.Id.GuidId.ToString(), ParameterDirection.Input),
                                        new DALParameter("kataloKH", DbType.String, elementKHKat.Id.GuidId.ToString(), ParameterDirection.Input)
                                    }) // CDALRequest
                                { CreateParametersForColumns = false }); // DALFExec.ExecuteCmd

                // The DAL result is not added to res; it is passed to SCTUtility.Verify only when
                // it reports an error. A successful run therefore leaves no entry for it in the
                // returned result.
                if (dalRes.Error)
                    SCTUtility.Verify(dalRes);
            }
            catch (Exception ex)
            {
                // Any exception from the lookups, saves or Verify calls ends the method here.
                // Elements saved before the failure are not undone by this code.
                res.Add(ex);
            }
            return res;
        }
        #endregion ZakończenieInstalacjiData

        #region DataUninstallation

        /// <summary>
        /// Runs NonQuery_RemoveKhKind for the given kind GUIDs, passing the contractors'
        /// classification table name and the GUIDs as one quoted, comma-separated string.
        /// RemoveEmployeesKinds, RemoveContractorCatalogs and RemoveEmployeesCatalogs follow the
        /// same steps. They differ only in the classification source, the query name and the
        /// parameter names.
        /// </summary>
        internal static IResult RemoveContractorKinds(IEnumerable<string> guids)
        {
            var rt_res = CResult.New("Usunięcie rodzajów kontrahentów");
            try
            {
                // The inner block limits clasId to the table-name lookup; only clasTblName is used
                // afterwards.
                string clasTblName = "";
                {
                    IIdentifier clasId;
                    rt_res.AddAndVerify(FContractors.GetContractorsClasificationId(out clasId));
                    rt_res.AddAndVerify(FClasifications.GetClasificationTableFullName(clasId, out clasTblName));
                }

                const string strQuery = "NonQuery_RemoveKhKind";
                string strSet = string.Empty;
                foreach (string guid in guids)
                {
                    // Single quotes are doubled and a null GUID becomes an empty string, so each
                    // entry stays one quoted literal. For example, the GUIDs a1 and b'2 give
                    // strSet = 'a1', 'b''2'.
                    string safeGuid = (guid ?? string.Empty).Replace("'", "''");
                    // strSet is empty only before the first entry, because even an empty GUID adds
                    // two quote characters; that decides whether a leading comma is written. With
                    // no GUIDs at all, strSet stays empty and the query still runs with an empty
                    // rodzajKH value.
                    if (string.IsNullOrWhiteSpace(strSet))
                    {
                        strSet += string.Format("'{0}'", safeGuid);
                    }
                    else
                    {
                        strSet += string.Format(", '{0}'", safeGuid);
                    }
                }
                var request = new CDALRequest(strQuery, new DataTable("SCTReservedAnyEntity"),
                                              parameters: new DALParameter[] 
                                            {
                                                new DALParameter("ClassTableKH", DbType.String, clasTblName, ParameterDirection.Input),
                                                new DALParameter("rodzajKH", DbType.String, strSet, ParameterDirection.Input)
                                            }); 
                request.CreateParametersForColumns = false; 
                // The command result is added with Add rather than AddAndVerify, unlike the
                // classification lookups above.
                rt_res.Add(DALFExec.ExecuteCmd(request));
            }
            catch (Exception e)
            {
                rt_res.Add(e);
            }
            return rt_res;
        }

        /// <summary>
        /// Employee counterpart of RemoveContractorKinds: it resolves the employees' classification
        /// table and runs NonQuery_RemovePrKind with the quoted GUID list in rodzajPR.
        /// </summary>
        internal static IResult RemoveEmployeesKinds(IEnumerable<string> guids)
        {
            var rt_res = CResult.New("Usunięcie rodzajów pracowników");
            try
            {
                string clasTblName = "";
                {
                    IIdentifier clasId;
                    rt_res.AddAndVerify(FEmployees.GetEmployeesClasificationId(out clasId));
                    rt_res.AddAndVerify(FClasifications.GetClasificationTableFullName(clasId, out clasTblName));
                }
                const string strQuery = "NonQuery_RemovePrKind";
                string strSet = string.Empty;
                foreach (string guid in guids)
                {
                    string safeGuid = (guid ?? string.Empty).Replace("'", "''");
                    if (string.IsNullOrWhiteSpace(strSet))
                    {
                        strSet += string.Format("'{0}'", safeGuid);
                    }
                    else
                    {
                        strSet += string.Format(", '{0}'", safeGuid);
                    }
                }
                var request = new CDALRequest(strQuery, new DataTable("SCTReservedAnyEntity"),
                                              parameters: new DALParameter[] 
                                            {
                                                new DALParameter("ClassTablePR", DbType.String, clasTblName, ParameterDirection.Input),
                                                new DALParameter("rodzajPR", DbType.String, strSet, ParameterDirection.Input)
                                            }); 
                request.CreateParametersForColumns = false; 
                rt_res.Add(DALFExec.ExecuteCmd(request));
            }
            catch (Exception e)
            {
                rt_res.Add(e);
            }
            return rt_res;
        }

        /// <summary>
        /// Runs NonQuery_RemoveKhCatalogs with the contractors' classification table and the
        /// catalog GUIDs in katalogKH. FinishUninstallTalsazoDictionariesElements calls it with the
        /// sguid of every collected contractor catalog container before those elements are
        /// uninstalled.
        /// </summary>
        internal static IResult RemoveContractorCatalogs(IEnumerable<string> guids)
        {
            var rt_res = CResult.New("Usunięcie katalogów kontrahentów");
            try
            {
                string clasTblName = "";
                {
                    IIdentifier clasId;
                    rt_res.AddAndVerify(FContractors.GetContractorsClasificationId(out clasId));
                    rt_res.AddAndVerify(FClasifications.GetClasificationTableFullName(clasId, out clasTblName));
                }

                const string strQuery = "NonQuery_RemoveKhCatalogs";
                string strSet = string.Empty;
                foreach (string guid in guids)
                {
                    string safeGuid = (guid ?? string.Empty).Replace("'", "''");
                    if (string.IsNullOrWhiteSpace(strSet))
                    {
                        strSet += string.Format("'{0}'", safeGuid);
                    }
                    else
                    {
                        strSet += string.Format(", '{0}'", safeGuid);
                    }
                }
                var request = new CDALRequest(strQuery, new DataTable("SCTReservedAnyEntity"),
                                              parameters: new DALParameter[] 
                                            {
                                                new DALParameter("ClassTableKH", DbType.String, clasTblName, ParameterDirection.Input),
                                                new DALParameter("katalogKH", DbType.String, strSet, ParameterDirection.Input)
                                            }); 
                request.CreateParametersForColumns = false; 
                rt_res.Add(DALFExec.ExecuteCmd(request));
            }
            catch (Exception e)
            {
                rt_res.Add(e);
            }
            return rt_res;
        }

        /// <summary>
        /// Employee counterpart of RemoveContractorCatalogs, using NonQuery_RemovePrCatalogs and
        /// the katalogPR parameter. It is called for the employee catalog containers during
        /// uninstallation.
        /// </summary>
        internal static IResult RemoveEmployeesCatalogs(IEnumerable<string> guids)
        {
            var rt_res = CResult.New("Usunięcie katalogów pracowników");
            try
            {
                string clasTblName = "";
                {
                    IIdentifier clasId;
                    rt_res.AddAndVerify(FEmployees.GetEmployeesClasificationId(out clasId));
                    rt_res.AddAndVerify(FClasifications.GetClasificationTableFullName(clasId, out clasTblName));
                }
                const string strQuery = "NonQuery_RemovePrCatalogs";
                string strSet = string.Empty;
                foreach (string guid in guids)
                {
                    // Same quoting as in RemoveContractorKinds: each GUID is wrapped in single
                    // quotes with inner quotes doubled, and the entries are joined with ", ".
                    string safeGuid = (guid ?? string.Empty).Replace("'", "''");
                    if (string.IsNullOrWhiteSpace(strSet))
                    {
                        strSet += string.Format("'{0}'", safeGuid);
                    }
                    else
                    {
                        strSet += string.Format(", '{0}'", safeGuid);
                    }
                }
                var request = new CDALRequest(strQuery, new DataTable("SCTReservedAnyEntity"),
                                              parameters: new DALParameter[] 
                                            {
                                                new DALParameter("ClassTablePR", DbType.String, clasTblName, ParameterDirection.Input),
                                                new DALParameter("katalogPR", DbType.String, strSet, ParameterDirection.Input)
                                            }); 
                request.CreateParametersForColumns = false; 
                rt_res.Add(DALFExec.ExecuteCmd(request));
            }
            catch (Exception e)
            {
                rt_res.Add(e);
            }
            return rt_res;
        }

        #endregion // DataUninstallation
    }
}
