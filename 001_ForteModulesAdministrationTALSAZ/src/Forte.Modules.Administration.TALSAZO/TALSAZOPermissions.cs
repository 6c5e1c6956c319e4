/*
 * Installs and removes TALSAZO permission operations in two groups. Global operations come from an
 * embedded XML resource. Each child of the root gives a module code and an element-kind GUID, and
 * that child's own children give operations whose shortcut is "TALSAZO" followed by id_prawa.
 * Document-type operations are built one per row of the TD table, installed under a fixed element
 * kind, and then granted to each login. Every method gathers errors into a CResult and catches
 * exceptions into it instead of throwing.
 */
using Forte.Modules.Administration.TALSAZO.Resources.Permissions;
using Lorvomex.Common.Application;
using Lorvomex.Common.DAL;
using Lorvomex.Common.Defs;
using Lorvomex.Common.Users;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace Forte.Modules.Administration.TALSAZO
{
    /// <summary>
    /// Its message embeds the name of the required attribute that was missing from an XML node.
    /// </summary>
    class TALSAZOPermissionsException : SCTException
    {
        public TALSAZOPermissionsException(string msg)
            : base(string.Format("Błąd ładowania zestawu uprawnień TALSAZO. Nie odnaleziono atrybutu \"{0}\" węzła \"BPrawa\".", msg))
        { }
    }

    static class TALSAZOPermissions
    {
        #region Global operations

        /// <summary>
        /// Builds operations from the XML. For an element with kod "ABC" and a child whose id_prawa
        /// is "15", it installs operation "TALSAZO15" under that element's ekGuid with module code
        /// "ABC". A missing kod, id_prawa or opis attribute aborts the whole install through the
        /// catch block.
        /// </summary>
        public static IResult InstallGlobalOperations()
        {
            CResult res = new CResult("InstallGlobalOperations");
            try
            {
                //LOAD PERMISSIONS
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Permissions.TALSAZOOperations);
                // ChildNodes also counts an XML declaration or top-level comments, so the resource
                // must contain only the root element to pass this check.
                if (doc.ChildNodes.Count != 1)
                    throw new Exception("Błąd ładowania zestawu uprawnień TALSAZO.");
                //EACH EK CHILD IS A NODE
                foreach (XmlNode ek in doc.ChildNodes[0].ChildNodes)
                {
                    if (ek.Attributes["kod"] == null)
                        throw new TALSAZOPermissionsException("kod");
                    string modulKod = ek.Attributes["kod"].Value;
                    Guid elementGuid = new Guid(ek.Attributes["ekGuid"].Value);

                    // The comparison ignores case, so elements coded "cmn" or "Cmn" are skipped as
                    // well.
                    if (String.Compare(modulKod, "CMN", true) != 0)
                    {
                        List<IOperation> ops = new List<IOperation>();
                        //IF EK HAS CHILDREN THEN OPERATIONS EXIST
                        foreach (XmlNode opID in ek.ChildNodes)
                        {
                            if (opID.Attributes["id_prawa"] == null)
                                throw new TALSAZOPermissionsException("id_prawa");
                            if (opID.Attributes["kod"] == null)
                                throw new TALSAZOPermissionsException("kod");
                            if (opID.Attributes["opis"] == null)
                                throw new TALSAZOPermissionsException("opis");

                            string opIDValue = opID.Attributes["id_prawa"].Value;
                            string opKodValue = opID.Attributes["kod"].Value;
                            string opOpisValue = opID.Attributes["opis"].Value;

                            // Operations with this id_prawa are never installed. The uninstall
                            // method applies the same filter, so the two must stay in step.
                            if (opIDValue != "2346")
                            {
                                COperation op = new COperation("TALSAZO" + opIDValue, opKodValue, opOpisValue);
                                ops.Add(op);
                            }
                        }
                        // Elements whose children all get filtered out trigger no install call.
                        if (ops.Count > 0)
                            res.CheckAndVerify(FOPermissions.Install(elementGuid, "TALSAZO", modulKod, ops));
                    }
                }
                return res;
            }
            catch (Exception exc)
            {
                res.Add(exc);
            }
            return res;
        }

        /// <summary>
        /// Mirrors the install filter, but nodes with missing attributes are skipped silently
        /// instead of throwing. The method therefore uninstalls whatever matching operations it can
        /// resolve.
        /// </summary>
        public static IResult UninstallGlobalOperations()
        {
            CResult res = CResult.New("Deinstalacja globalnych operacji modułu TALSAZO");
            try
            {
                //LOAD PERMISSIONS
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Permissions.TALSAZOOperations);
                if (doc.ChildNodes.Count != 1)
                    throw new Exception("Błąd ładowania zestawu uprawnień TALSAZO.");
                foreach (XmlNode ek in doc.ChildNodes[0].ChildNodes)
                {
                    if (ek.Attributes["kod"] != null && String.Compare(ek.Attributes["kod"].Value, "CMN", true) != 0)
                    {
                        Guid elementGuid = new Guid(ek.Attributes["ekGuid"].Value);

                        List<string> opShortcuts = new List<string>();
                        //IF EK HAS CHILDREN THEN OPERATIONS EXIST
                        foreach (XmlNode opNode in ek.ChildNodes)
                        {
                            if (opNode.Attributes["id_prawa"] != null &&
                                opNode.Attributes["kod"] != null &&
                                opNode.Attributes["opis"] != null &&
                                opNode.Attributes["id_prawa"].Value != "2346")
                            {
                                opShortcuts.Add("TALSAZO" + opNode.Attributes["id_prawa"].Value);
                            }
                        }
                        if (opShortcuts.Count > 0)
                        {
                            DREnumerable<COperation> ops;
                            // Shortcuts are resolved to stored operations first, so only
                            // operations that already exist in storage are passed to Uninstall.
                            res.AddAndVerify(FEKOperations.GetOperationsByShortcuts(opShortcuts, out ops));
                            List<IOperation> iOps = new List<IOperation>();
                            foreach (COperation op in ops)
                            {
                                iOps.Add(op);
                            }
                            // An element whose shortcuts match nothing in storage gets no
                            // uninstall call.
                            if (iOps.Count > 0)
                                res.AddAndVerify(FOPermissions.Uninstall(elementGuid, iOps));
                        }
                    }
                }
                return res;
            }
            catch (Exception exc)
            {
                res.Add(exc);
            }
            return res;
        }

        #endregion

        #region DocumentType operations

        /// <summary>
        /// Reads every document type from TD, sorted by kod. Each row becomes a new operation with
        /// a fresh GUID, Name set to kod, Shortcut "DDH_" plus kod, and Description set to nazwa.
        /// For example, kod "FV" gives shortcut "DDH_FV". An empty table throws, and the exception
        /// lands in the result.
        /// </summary>
        public static IResult InstallDocumentTypesOperations()
        {
            CResult res = new CResult("InstallDocumentTypesOperations");
            try
            {
                //GET ALL DOCUMENTTYPES

                TALSAZO_DS dataSet = new TALSAZO_DS();
                IDALResult dalRes = DALFExec.ExecuteCmd(
                    new CDALRequest(null, null, CDALRequest.GetResCols(
                        new CResultColumn(dataSet.TD.idColumn, "id"),
                        new CResultColumn(dataSet.TD.kodColumn, "kod"),
                        new CResultColumn(dataSet.TD.nazwaColumn, "nazwa")),
                    new IJoinCriteria[] { },
                    null,
                    new IOrderedCol[] { new COrderedCol(dataSet.TD, dataSet.TD.kodColumn) },
                    null,
                    null));

                if (dalRes.Error)
                    SCTUtility.Verify(dalRes);

                // The read returns its rows in the table named "LastJoinRead", which exposes the
                // aliased id, kod and nazwa columns.
                DataTable dt = dalRes.ResultDataSet.Tables["LastJoinRead"];

                if (dt.Rows.Count == 0)
                    throw new Exception("Nie odnaleziono typów dokumentów!");

                List<IOperation> ops = new List<IOperation>();

                foreach (DataRow dtr in dt.Rows)
                {
                    IOperation op;
                    // Check records an error without stopping the loop, so the remaining rows are
                    // still processed.
                    res.Check(FEKOperations.NewOperation(out op));

                    op.Id.GuidId = Guid.NewGuid();
                    op.Name = dtr["kod"] as string;
                    op.Shortcut = string.Format("DDH_{0}", op.Name);
                    op.Description = dtr["nazwa"] as string;

                    ops.Add(op);
                }

                res.Check(FOPermissions.Install(
                    FPermissions.PERMISSIONS_TO_TALSAZO_DOCUMENT_TYPE_ELEMENTKIND_GUID,
                    "TALSAZO", "Prawa do typów dokumentów", ops));

                //Grant permissions to all users

                List<string> logins;
                // If the login list cannot be read, the method returns with the operations
                // installed but not granted to anyone.
                if (res.Check(FUsers.GetLoginNames(out logins)).Error)
                    return res;

                if (logins != null && logins.Count > 0)
                {
                    foreach (string login in logins)
                    {
                        IIdentifier userID;
                        res.Check(FUsers.GetUser(login, out userID));
                        // Every user receives all the document-type operations built above. Errors
                        // for one login do not stop the grants to the others.
                        res.Check(FOPermissions.GrantAccess(userID, ops, true));
                    }
                }
            }
            catch (Exception exc)
            {
                res.Add(exc);
            }
            return res;
        }

        /// <summary>
        /// Removes the operations currently registered under the document-type element kind rather
        /// than rebuilding the list from TD.
        /// </summary>
        public static IResult UninstallDocumentTypesOperations()
        {
            CResult res = CResult.New("Deinstalacja uprawnień do typów dokumentów modułu TALSAZO");
            try
            {
                List<IOperation> ops;

                res.AddAndVerify(FEKOperations.GetAllOperationsForElementKind(
                    new CIdentifier(FPermissions.PERMISSIONS_TO_TALSAZO_DOCUMENT_TYPE_ELEMENTKIND_GUID),
                    out ops));

                // The null-conditional comparison is false when ops is null, so a failed lookup
                // skips the uninstall call.
                if (ops?.Count > 0)
                    res.AddAndVerify(FOPermissions.Uninstall(
                        FPermissions.PERMISSIONS_TO_TALSAZO_DOCUMENT_TYPE_ELEMENTKIND_GUID, ops));
            }
            catch (Exception exc)
            {
                res.Add(exc);
            }
            return res;
        }


        #endregion
    }
}
