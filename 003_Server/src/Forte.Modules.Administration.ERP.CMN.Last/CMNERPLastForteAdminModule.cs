/*
 * Adds and removes the "CMN" module's predefined role set and hooks its permission setup into the
 * module install, uninstall and upgrade lifecycle. On install, the base install runs first. If the
 * FKF or TALSAZO module is enabled, eleven roles are then created under fixed GUIDs, each linked
 * to a list of operations, and a contractors view is created; the SQL-editor and contact-person
 * permission steps run regardless. Uninstall looks the same eleven roles up by those GUIDs and
 * removes them, but only when the target version's code is "CMN". Upgrade adds permission sets by
 * version threshold. Every step reports into a CResult instead of throwing to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Lorvomex.Common.DAL;
using Lorvomex.Common.Defs;
using Lorvomex.Common.Users;

namespace Forte.Modules.Administration.ERP.CMN.Last
{
    /// <summary>
    /// Module class for "CMN". Its overrides are called by the CModule base during module lifecycle
    /// operations. The GUID constants below are the only link between the roles created in
    /// InstallRoles_HM_FK and those removed in UninstallRoles, so a constant must stay unchanged
    /// once roles have been installed under it.
    /// </summary>
    public class CMNERPLastForteAdminModule : CModule
    {
        #region GUIDs
        // Administrator systemu (Predefiniowane)
        private const string SystemAdministratorGUID = "{D9CFF16D-1C08-43FC-A75C-584EC19AF3F3}";

        // Sprzedaż - uprawnienia ograniczone (Predefiniowane)
        private const string SalesLimitedPermissionsGUID = "{46EAA4FF-134A-4239-9BBE-41D6CADC1EE6}";

        // Sprzedaż - uprawnienia pełne (Predefiniowane)
        private const string SalesFullPermissionsGUID = "{23979C6A-E01C-4CC1-875C-B2DEA83A1AC1}";

        // Magazyn - uprawnienia pełne (Predefiniowane)
        private const string StorehouseFullPermissionsGUID = "{D6AB9213-FF75-41F8-8DE0-BB4DF3978B9C}";

        // Logistyka - uprawnienia pełne (Predefiniowane)
        private const string LogisticsFullPermissionsGUID = "{B61179C0-1A9C-4B14-9E28-CA81825F0CAC}";

        // Handel - uprawnienia księgowe (Predefiniowane)
        private const string BusinessFullPermissionsGUID = "{71109680-7846-47B0-996A-380E4AA6794C}";

        // Kontrahenci - uprawnienia pełne (Predefiniowane)
        private const string ContractorsFullPermissionsGUID = "{6F263A11-8629-4660-9E67-872AC0BC9A3B}";

        // Kontrahenci - uprawnienia do przeglądania (Predefiniowane)
        private const string ContractorsPermissionsToReviewGUID = "{E69EB695-17B7-4AB5-87C4-6BF7B2F676E8}";

        // Kontrahenci - uprawnienia do edycji (Predefiniowane)
        private const string ContractorsPermissionsToEditGUID = "{82801592-2931-4EF1-AD5F-41E34BBA4BC5}";

        // Główny księgowy - uprawnienia pełne (Predefiniowane)
        private const string HeadAccountantFullPermissionsGUID = "{C24824CE-BCB9-4237-9BB9-02918D836A2D}";

        // Księgowy - uprawnienia ograniczone (Predefiniowane)
        private const string AccountLimitedPermissionsGUID = "{42A293EF-4580-4842-9472-282DD7501079}";
        #endregion

        /// <summary>
        /// Returned by ModuleCode, and compared in UninstallModule against the target version's
        /// code to decide whether the predefined roles are removed.
        /// </summary>
        private const string MODULE_CODE = "CMN";


        /// <summary>
        /// Identity, display name and description come from the module's Resource strings rather
        /// than literals, so they can be changed there without touching this class.
        /// </summary>
        protected override string ModuleGuid()
        {
            return Resource.ModuleGUID;
        }

        protected override string ModuleName()
        {
            return Resource.ModuleName;
        }

        protected override string ModuleDesc()
        {
            return Resource.ModuleDesc;
        }

        /// <summary>
        /// Expression-bodied override exposing MODULE_CODE. UninstallModule reads it through this
        /// property, not through the constant directly.
        /// </summary>
        public override string ModuleCode => MODULE_CODE;

        /// <summary>
        /// Returns the codes of all currently enabled modules as a fresh list. The list is re-read
        /// on every call, so no state is cached between install steps.
        /// </summary>
        private List<string> GetEnabledModules()
        {
            // The call fills modules through an out parameter, and its result is handed to
            // CResult.Verify. If modules came back null, the Select below would throw
            // ArgumentNullException, which the catch in InstallModule records.
            CResult.Verify(FModulesVersions.GetEnabledModules(out var modules));
            // Only the Code of each module entry is kept. For example, entries with codes "CMN"
            // and "FKF" yield the list ["CMN", "FKF"].
            return modules.Select(m => m.Code).ToList();
        }

        /// <summary>
        /// Gate for role creation in InstallModule. It returns true when at least one of the two
        /// module codes appears among the enabled modules.
        /// </summary>
        private bool Is_TALSAZO_Or_FKF_ModuleEnabled()
        {
            List<string> enabledModules = GetEnabledModules();

            // List<string>.Contains uses ordinal, case-sensitive string equality. With enabled
            // codes ["CMN", "FKF"] the first test is true and the second is never evaluated. With
            // ["fkf"] both tests are false, so no roles are created.
            return enabledModules.Contains("FKF") || enabledModules.Contains("TALSAZO");
        }

        #region Install module and roles
        /// <summary>
        /// Install order matters. The base install runs first and its result seeds r. The optional
        /// role and view steps follow, and the SQL editor and contact-person permissions are
        /// installed last. Any exception thrown inside the try skips the remaining steps and is
        /// recorded in r, which is returned in every case.
        /// </summary>
        protected override IResult InstallModule(IModuleInstallParams args)
        {
            // Wrapping the base result means its outcome travels with everything recorded after it
            // in the same CResult.
            CResult r = new CResult(base.InstallModule(args));

            try
            {
                // Roles and the contractors view exist only when FKF or TALSAZO is enabled at
                // install time. Installing while neither is enabled leaves them out, even though
                // the permission steps below still run.
                if (Is_TALSAZO_Or_FKF_ModuleEnabled())
                {
                    r.CheckAndVerify(InstallRoles_HM_FK());
                    // Runs after the roles are installed and only within the same condition. Its
                    // own failures are caught inside CreateContractorsCardIndexView and come back
                    // as a result instead of an exception.
                    r.CheckAndVerify(CreateContractorsCardIndexView());
                }

                // The out value sqlEkId produced here is the input to the next call, so these two
                // lines must stay in this order. They go through r.Check, not the CheckAndVerify
                // used for the role steps.
                r.Check(SQLReportsPermissionsCreator.InstallSqlEditorEk(out var sqlEkId));
                r.Check(SQLReportsPermissionsCreator.InstallSqlEditorOperations(sqlEkId));
                // Same two-step pattern as the SQL editor: contactEkId from the first call is
                // passed to InstallContactPersonOperations. UpgradeModule uses a different second
                // call for the same identifier.
                r.Check(ContactPersonPermissionsCreator.InstallContactPersonEk(out var contactEkId));
                r.Check(ContactPersonPermissionsCreator.InstallContactPersonOperations(contactEkId));
            }
            catch (Exception e)
            {
                // Exceptions from any step above, including from GetEnabledModules, are added to r
                // instead of propagating. The caller sees them only through the returned result.
                r.Add(e);
            }

            return r;
        }

        /// <summary>
        /// Executes a single named non-query command through the DAL and returns its outcome under
        /// the label "CreateContractorsCardIndexView". Exceptions are caught and recorded, so
        /// InstallModule always gets a result object back.
        /// </summary>
        private IResult CreateContractorsCardIndexView()
        {
            CResult r = new CResult("CreateContractorsCardIndexView");

            try
            {
                // The request pairs the command name with a new, empty DataTable named
                // "SCTReservedAnyEntity". CreateParametersForColumns is cleared on the request
                // before it is executed.
                CDALRequest dalRequestObj = new CDALRequest("NonQuery_CreateContractorsCardIndexView_SA", new DataTable("SCTReservedAnyEntity"));
                dalRequestObj.CreateParametersForColumns = false;
                // The DAL result is passed to r.Check. The command text itself lives wherever the
                // DAL resolves the name "NonQuery_CreateContractorsCardIndexView_SA".
                r.Check(DALFExec.ExecuteCmd(dalRequestObj));
            }
            catch (Exception e)
            {
                r.Add(e);
            }

            return r;
        }

        /// <summary>
        /// Creates eleven roles, one region per role, each following the same sequence. NewRole is
        /// called first, then GuidId, names and flags are set, then SaveRole runs. After that the
        /// operation names are resolved to identifiers with GetOperation and linked with
        /// AddOperToRole. The role's GUID constant is reused by UninstallRoles, so a new role here
        /// also needs a matching removal block there. An exception in any region stops the later
        /// regions, and the catch records it in r.
        /// </summary>
        private IResult InstallRoles_HM_FK()
        {
            CResult r = new CResult(Resource.InstallRoles);

            try
            {
                #region Administrator systemu (Predefiniowane)
                // These three locals are shared by every region below and reassigned in each, so a
                // region must not depend on values left over from the one before it.
                IRole role;
                IEnumerable<string> operationNames;
                // This initial list is replaced by the out argument of the first GetOperation call
                // before it is ever read.
                List<IIdentifier> operationIdList = new List<IIdentifier>();

                // NewRole supplies the role object through its out parameter. Its result goes
                // through CheckAndVerify before any property of role is set.
                r.CheckAndVerify(FRoles.NewRole(out role));
                // Fixing GuidId to a known constant is what lets UninstallRoles later find this
                // role with GetRolesIdsByGuids. Guid's string constructor accepts the braced form
                // used by the constants.
                role.Id.GuidId = new Guid(SystemAdministratorGUID);
                // Name carries a shortened wording where Description carries the full one, here
                // identical. In later regions the Name uses "upraw." or "predef." abbreviations.
                role.Name = "Administrator systemu (predefiniowane)";
                role.Description = "Administrator systemu (predefiniowane)";
                // Both flags are set false for every role in this method, so none is created as a
                // system or global role.
                role.SystemRole = false;
                role.GlobalRole = false;
                // The role is saved before any operations are linked. AddOperToRole below refers
                // to it only through role.Id.
                r.CheckAndVerify(FRoles.SaveRole(role));

                // Entries mix short codes and GUID strings, and they are passed to GetOperation
                // exactly as written. A mistyped entry therefore changes only what GetOperation
                // resolves, not anything checked here.
                operationNames = new List<string>
                {
                    "TALSAZO2308",
                    "TALSAZO2344",
                    "TALSAZO2100",
                    "TALSAZO2343",
                    "1c4d3a4d-5f19-443b-8a00-97bdf12b69e5",
                    "5622086f-9025-4b72-8c46-ba870eaeb82b",
                    "8fb2e11f-0750-410e-875f-806376204978",
                    "STF18",
                    "4c909add-dd7e-4296-92b4-007718be8742",
                    "d9cfe10b-c8f0-4cfc-84a6-de2f8b7d03fa",
                    "73da554f-a6ed-4214-8ba9-044bcbfcfe79",
                    "3f9f135c-d117-4af3-b117-6ed7d93afc63",
                    "DOK_REL"
                };
                // Resolves the names to operation identifiers into operationIdList through the out
                // parameter. That list is the only input AddOperToRole receives besides role.Id.
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                // Links the resolved operations to the role saved above. Each later region repeats
                // this pair of calls with its own list.
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion

                #region Sprzedaż - uprawnienia ograniczone (Predefiniowane)
                // Clearing the shared locals marks the start of a new role. Each one is reassigned
                // by NewRole, the list literal or GetOperation before it is used again.
                role = null;
                operationNames = null;
                operationIdList = null;

                r.CheckAndVerify(FRoles.NewRole(out role));
                // Each region takes its GUID from a different constant, one per role, matching the
                // one-per-role lookups in UninstallRoles.
                role.Id.GuidId = new Guid(SalesLimitedPermissionsGUID);
                role.Name = "Sprzedaż - upraw. ograniczone (predefiniowane)";
                role.Description = "Sprzedaż - uprawnienia ograniczone (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                r.CheckAndVerify(FRoles.SaveRole(role));

                // Several entries here also appear in other roles' lists, for example "CMF1020"
                // and "23FA436B-013D-40be-9A47-3FA2381EDCC7". Editing one list does not change the
                // others.
                operationNames = new List<string>
                {
                    "TALSAZO2223",
                    "TALSAZO2220",
                    "TALSAZO2210",
                    "TALSAZO2200",
                    "TALSAZO2274",
                    "TALSAZO2300",
                    "TALSAZO2298",
                    "TALSAZO2306",
                    "TALSAZO2362",
                    "TALSAZO2080",
                    "TALSAZO2150",
                    "TALSAZO2050",
                    "TALSAZO2230",
                    "TALSAZO2409",
                    "TALSAZO2261",
                    "TALSAZO2130",
                    "TALSAZO2240",
                    "TALSAZO2281",
                    "TALSAZO2282",
                    "TALSAZO2283",
                    "TALSAZO2350",
                    "TALSAZO2328",
                    "TALSAZO2345",
                    "TALSAZO2372",
                    "TALSAZO2373",
                    "TALSAZO2375",
                    "6e729067-6853-4515-9511-6ce3af94b4b9",
                    "7a89e480-265a-47ec-bb14-39f195945fb4",
                    "2848fbba-8339-4d7b-9f0c-6cc5bd6d41d8",
                    "TALSAZO2371",
                    "CMF1020",
                    "23FA436B-013D-40be-9A47-3FA2381EDCC7",
                };
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion

                #region Sprzedaż - uprawnienia pełne (Predefiniowane)
                role = null;
                operationNames = null;
                operationIdList = null;

                r.CheckAndVerify(FRoles.NewRole(out role));
                // The role named with the full sales permissions gets the longest of the sales
                // lists below, including the CMF1000 to CMF1050 codes.
                role.Id.GuidId = new Guid(SalesFullPermissionsGUID);
                role.Name = "Sprzedaż - upraw. pełne (predefiniowane)";
                role.Description = "Sprzedaż - uprawnienia pełne (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                r.CheckAndVerify(FRoles.SaveRole(role));

                operationNames = new List<string>
                {
                    "CMF1000",
                    "CMF1010",
                    "CMF1020",
                    "CMF1030",
                    "CMF1040",
                    "CMF1050",
                    "TALSAZO2300",
                    "TALSAZO2298",
                    "TALSAZO2360",
                    "TALSAZO2362",
                    "TALSAZO2307",
                    "TALSAZO2080",
                    "TALSAZO2150",
                    "TALSAZO2190",
                    "TALSAZO2361",
                    "TALSAZO2354",
                    "TALSAZO2010",
                    "TALSAZO2050",
                    "TALSAZO2230",
                    "TALSAZO2409",
                    "TALSAZO2261",
                    "TALSAZO2120",
                    "TALSAZO2130",
                    "TALSAZO2312",
                    "TALSAZO2170",
                    "TALSAZO2240",
                    "TALSAZO2329",
                    "TALSAZO2281",
                    "TALSAZO2282",
                    "TALSAZO2283",
                    "TALSAZO2353",
                    "TALSAZO2371",
                    "TALSAZO2111",
                    "TALSAZO2112",
                    "TALSAZO2110",
                    "TALSAZO2321",
                    "TALSAZO2313",
                    "TALSAZO2263",
                    "TALSAZO2350",
                    "TALSAZO2351",
                    "TALSAZO2352",
                    "TALSAZO2333",
                    "TALSAZO2200",
                    "TALSAZO2274",
                    "TALSAZO2222",
                    "TALSAZO2220",
                    "TALSAZO2324",
                    "TALSAZO2326",
                    "TALSAZO2327",
                    "TALSAZO2328",
                    "TALSAZO2279",
                    "TALSAZO2319",
                    "TALSAZO2262",
                    "TALSAZO2325",
                    "TALSAZO2250",
                    "TALSAZO2260",
                    "TALSAZO2311",
                    "TALSAZO2345",
                    "TALSAZO2372",
                    "TALSAZO2373",
                    "TALSAZO2375",
                    "99edc728-879d-4bde-b395-1459164ba3e6",
                    "db1fd6c1-49fe-4415-8651-9a990d12acaa",
                    "7a89e480-265a-47ec-bb14-39f195945fb4",
                    "2848fbba-8339-4d7b-9f0c-6cc5bd6d41d8",
                    "34b05f97-7173-45d3-9753-e57a975e7962",
                    "TALSAZO2223",
                    "TALSAZO2210",
                    "e0965e71-cfa3-4213-99d2-d4ea205c0f45",
                    "8ecf998e-f10d-4c29-909e-0571dd754cae",
                    "289247A9-5003-4e12-BE4A-917EF09A8872",
                    "d7e3a78e-5b3d-4212-8981-9ac91866ffba",
                    "62296a45-d55a-4e46-bcfc-668513a92c62",
                    "130c634d-55a2-4e1a-b6ba-1c62d0f4c842",
                    "6e729067-6853-4515-9511-6ce3af94b4b9",
                    "19b9b8f7-1f3a-4a3d-b2a8-9b378ed6b727",
                    "23FA436B-013D-40be-9A47-3FA2381EDCC7",
                    "E41CD8E8-3BF9-4d7f-A992-38217DD2032D",
                    "1b6110df-043c-464a-a988-bf79b5b564bf",
                    "1a5d911a-12fc-444c-8d34-f55a3dfa7669",
                    "a96f9031-1118-4b4b-bed3-bd1ccbd3f297"
                };
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion

                #region Magazyn - uprawnienia pełne (Predefiniowane)
                role = null;
                operationNames = null;
                operationIdList = null;

                r.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(StorehouseFullPermissionsGUID);
                role.Name = "Magazyn - upraw. pełne (predefiniowane)";
                role.Description = "Magazyn - uprawnienia pełne (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                r.CheckAndVerify(FRoles.SaveRole(role));

                // Operations are linked per role, so an operation such as
                // "34b05f97-7173-45d3-9753-e57a975e7962" that appears in several lists is linked
                // separately to each of those roles.
                operationNames = new List<string>
                {
                    "TALSAZO2301",
                    "TALSAZO2306",
                    "TALSAZO2360",
                    "TALSAZO2080",
                    "TALSAZO2150",
                    "TALSAZO2190",
                    "TALSAZO2361",
                    "TALSAZO2354",
                    "TALSAZO2314",
                    "TALSAZO2359",
                    "TALSAZO2315",
                    "TALSAZO2277",
                    "TALSAZO2357",
                    "TALSAZO2316",
                    "TALSAZO2309",
                    "TALSAZO2317",
                    "TALSAZO2318",
                    "TALSAZO2330",
                    "TALSAZO2340",
                    "TALSAZO2339",
                    "TALSAZO2337",
                    "TALSAZO2335",
                    "TALSAZO2338",
                    "TALSAZO2336",
                    "TALSAZO2341",
                    "TALSAZO2342",
                    "TALSAZO2274",
                    "TALSAZO2222",
                    "TALSAZO2324",
                    "TALSAZO2326",
                    "TALSAZO2327",
                    "TALSAZO2328",
                    "TALSAZO2250",
                    "TALSAZO2260",
                    "TALSAZO2311",
                    "TALSAZO2345",
                    "TALSAZO2372",
                    "TALSAZO2373",
                    "TALSAZO2375",
                    "34b05f97-7173-45d3-9753-e57a975e7962",
                    "TALSAZO2325",
                    "TALSAZO2410"
                };
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion

                #region Logistyka - uprawnienia pełne (Predefiniowane)
                role = null;
                operationNames = null;
                operationIdList = null;

                r.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(LogisticsFullPermissionsGUID);
                role.Name = "Logistyka - upraw. pełne (predefiniowane)";
                role.Description = "Logistyka - uprawnienia pełne (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                r.CheckAndVerify(FRoles.SaveRole(role));

                // Same sequence as above. The list shares many TALSAZO codes with the storehouse
                // and full sales roles, and it adds entries such as "TALSAZO2221", "TALSAZO2299"
                // and "TALSAZO2302".
                operationNames = new List<string>
                {
                    "TALSAZO2333",
                    "TALSAZO2274",
                    "TALSAZO2222",
                    "TALSAZO2221",
                    "TALSAZO2326",
                    "TALSAZO2327",
                    "TALSAZO2328",
                    "TALSAZO2301",
                    "TALSAZO2302",
                    "TALSAZO2299",
                    "TALSAZO2306",
                    "TALSAZO2360",
                    "TALSAZO2307",
                    "TALSAZO2080",
                    "TALSAZO2150",
                    "TALSAZO2190",
                    "TALSAZO2361",
                    "TALSAZO2354",
                    "TALSAZO2010",
                    "TALSAZO2050",
                    "TALSAZO2051",
                    "TALSAZO2230",
                    "TALSAZO2409",
                    "TALSAZO2261",
                    "TALSAZO2358",
                    "TALSAZO2312",
                    "TALSAZO2170",
                    "TALSAZO2240",
                    "TALSAZO2329",
                    "TALSAZO2281",
                    "TALSAZO2282",
                    "TALSAZO2283",
                    "TALSAZO2353",
                    "TALSAZO2371",
                    "TALSAZO2263",
                    "TALSAZO2352",
                    "TALSAZO2200",
                    "TALSAZO2223",
                    "TALSAZO2210",
                    "TALSAZO2324",
                    "TALSAZO2262",
                    "TALSAZO2250",
                    "TALSAZO2260",
                    "TALSAZO2311",
                    "TALSAZO2345",
                    "TALSAZO2372",
                    "TALSAZO2373",
                    "TALSAZO2375",
                    "34b05f97-7173-45d3-9753-e57a975e7962",
                    "TALSAZO2325",
                    "1a5d911a-12fc-444c-8d34-f55a3dfa7669",
                    "a96f9031-1118-4b4b-bed3-bd1ccbd3f297",
                    "E41CD8E8-3BF9-4d7f-A992-38217DD2032D",
                    "1b6110df-043c-464a-a988-bf79b5b564bf"
                };
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion

                #region Handel - uprawnienia księgowe (Predefiniowane)
                role = null;
                operationNames = null;
                operationIdList = null;

                r.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(BusinessFullPermissionsGUID);
                role.Name = "Handel - upraw. księgowe (predefiniowane)";
                role.Description = "Handel - uprawnienia księgowe (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                r.CheckAndVerify(FRoles.SaveRole(role));

                // This role's list draws on both TALSAZO codes and GUID entries that also appear
                // in the head accountant list, such as "C26BD83C-2E03-4E2C-BA3D-17DC40EB141F" and
                // "5BAC5C1F-EA59-4FBB-AF31-BC8C4CE79B81".
                operationNames = new List<string>
                {
                    "TALSAZO2300",
                    "TALSAZO2301",
                    "TALSAZO2302",
                    "TALSAZO2307",
                    "TALSAZO2308",
                    "TALSAZO2010",
                    "TALSAZO2011",
                    "TALSAZO2130",
                    "TALSAZO2358",
                    "TALSAZO2314",
                    "TALSAZO2316",
                    "TALSAZO2268",
                    "TALSAZO2060",
                    "TALSAZO2334",
                    "TALSAZO2200",
                    "TALSAZO2274",
                    "TALSAZO2370",
                    "TALSAZO2222",
                    "TALSAZO2223",
                    "TALSAZO2210",
                    "TALSAZO2221",
                    "TALSAZO2220",
                    "TALSAZO2324",
                    "TALSAZO2376",
                    "TALSAZO2322",
                    "TALSAZO2090",
                    "TALSAZO2100",
                    "TALSAZO2343",
                    "TALSAZO2345",
                    "TALSAZO2374",
                    "TALSAZO2050",
                    "TALSAZO2051",
                    "15834B9E-DAB1-4db2-B095-A74842729574",
                    "81e1c55d-138f-4cd1-a83e-2577b7b4cb7e",
                    "3aeaea30-59ff-49af-a911-06a49bf3d9a2",
                    "C26BD83C-2E03-4E2C-BA3D-17DC40EB141F",
                    "1a5d911a-12fc-444c-8d34-f55a3dfa7669",
                    "23FA436B-013D-40be-9A47-3FA2381EDCC7",
                    "5BAC5C1F-EA59-4FBB-AF31-BC8C4CE79B81",
                    "1b6110df-043c-464a-a988-bf79b5b564bf"
                };
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion

                #region Kontrahenci - uprawnienia pełne (Predefiniowane)
                role = null;
                operationNames = null;
                operationIdList = null;

                r.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(ContractorsFullPermissionsGUID);
                role.Name = "Kontrahenci - upraw. pełne (predefiniowane)";
                role.Description = "Kontrahenci - uprawnienia pełne (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                r.CheckAndVerify(FRoles.SaveRole(role));

                // The three contractor roles follow this one. The review role's list below is a
                // subset of the edit role's list, so a change to one may need the same change in
                // the other to keep that relationship.
                operationNames = new List<string>
                {
                    "TALSAZO2333",
                    "e0965e71-cfa3-4213-99d2-d4ea205c0f45",
                    "62296a45-d55a-4e46-bcfc-668513a92c62",
                    "CMF1000",
                    "CMF1030",
                    "f07abcd5-6463-41be-b067-9f6d9afb739a",
                    "f7aa5aef-10ff-47f9-b3cd-56e15ee3c2f7",
                    "1b9d4084-b55d-43d3-bf9b-2e83d0aa89e6",
                    "208d0701-edee-4c45-8967-e201e966e352",
                    "d81460e9-d62b-46c3-af3a-b24b8e998166",
                    "6b12c9e0-7dde-425d-949b-e1bac2a03886",
                    "a546f15f-50dd-428b-a486-f6810db88c64",
                    "1622cbbb-d198-4236-8b10-b6e384f29881",
                    "0c33b1fb-24dc-4f78-a3af-5b241f21d3a7",
                    "5b09486b-355f-41db-bb92-2923428ed4a8",
                    "451423f1-aa7e-4d32-b58c-2541cfbd187c",
                    "8ecf998e-f10d-4c29-909e-0571dd754cae",
                    "INN_NIP"
                };
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion

                #region Kontrahenci - uprawnienia do przeglądania (Predefiniowane)
                role = null;
                operationNames = null;
                operationIdList = null;

                r.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(ContractorsPermissionsToReviewGUID);
                role.Name = "Kontrahenci - upraw. do przeglądania (predef.)";
                role.Description = "Kontrahenci - uprawnienia do przeglądania (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                r.CheckAndVerify(FRoles.SaveRole(role));

                // Every entry here also appears in the edit role's list below, which adds further
                // GUIDs plus "CMF1030" and "TALSAZO2060".
                operationNames = new List<string>
                {
                    "f7aa5aef-10ff-47f9-b3cd-56e15ee3c2f7",
                    "CMF1000",
                    "f07abcd5-6463-41be-b067-9f6d9afb739a",
                    "d81460e9-d62b-46c3-af3a-b24b8e998166",
                    "6b12c9e0-7dde-425d-949b-e1bac2a03886"
                };
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion

                #region Kontrahenci - uprawnienia do edycji (Predefiniowane)
                role = null;
                operationNames = null;
                operationIdList = null;

                r.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(ContractorsPermissionsToEditGUID);
                role.Name = "Kontrahenci - upraw. do edycji (predefiniowane)";
                role.Description = "Kontrahenci - uprawnienia do edycji (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                r.CheckAndVerify(FRoles.SaveRole(role));

                // Unlike the full contractors role, this list includes "TALSAZO2060". It leaves
                // out "TALSAZO2333" and "INN_NIP", which the full role has.
                operationNames = new List<string>
                {
                    "f07abcd5-6463-41be-b067-9f6d9afb739a",
                    "f7aa5aef-10ff-47f9-b3cd-56e15ee3c2f7",
                    "1b9d4084-b55d-43d3-bf9b-2e83d0aa89e6",
                    "d81460e9-d62b-46c3-af3a-b24b8e998166",
                    "6b12c9e0-7dde-425d-949b-e1bac2a03886",
                    "1622cbbb-d198-4236-8b10-b6e384f29881",
                    "0c33b1fb-24dc-4f78-a3af-5b241f21d3a7",
                    "5b09486b-355f-41db-bb92-2923428ed4a8",
                    "CMF1000",
                    "CMF1030",
                    "TALSAZO2060"
                };
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion

                #region Główny księgowy - uprawnienia pełne (Predefiniowane)
                role = null;
                operationNames = null;
                operationIdList = null;

                r.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(HeadAccountantFullPermissionsGUID);
                role.Name = "Główny księgowy - upraw. pełne (predefiniowane)";
                role.Description = "Główny księgowy - uprawnienia pełne (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                r.CheckAndVerify(FRoles.SaveRole(role));

                // Some GUID entries here are written with braces and others without, and the
                // strings reach GetOperation unchanged. The limited accountant role below reuses
                // three of the braced entries verbatim.
                operationNames = new List<string>
                {
                    "a96f9031-1118-4b4b-bed3-bd1ccbd3f297",
                    "1a5d911a-12fc-444c-8d34-f55a3dfa7669",
                    "0e01052c-c8c7-46cb-802e-1d08c53043d9",
                    "dc4a6f70-6f04-4968-944b-3ef76edae9ec",
                    "1b6110df-043c-464a-a988-bf79b5b564bf",
                    "2A295F96-4677-4eaa-B5E0-2B39264090DC",
                    "8fb2e11f-0750-410e-875f-806376204978",
                    "C26BD83C-2E03-4E2C-BA3D-17DC40EB141F",
                    "5BAC5C1F-EA59-4FBB-AF31-BC8C4CE79B81",
                    "c88c76bf-b0dc-4ee5-ab53-d45276c665b6",
                    "1cf9606c-44d6-4025-9caa-17c4958277af",
                    "6d087509-26e8-4eae-b15b-16831170fdab",
                    "{5C24AADF-C77C-4338-9D39-5C478E22BC71}",
                    "{95F43722-FCC9-4ace-89F6-ABCE5B0CC21C}",
                    "{B2674EB2-72FD-48ea-99C1-8B2D7A3D66A7}",
                    "{E0E01442-192D-4257-9C9A-AF8EAD8C6420}",
                    "{CBB6B05C-3D35-4bc9-B183-A6E334ABFA6A}",
                    "{9D781C89-1922-4e70-BA0C-AF9587134A64}",
                    "{2DCFFFDC-1431-4ada-B0E0-460CED41F657}",
                    "{F9AB139C-5F7C-4535-81F5-686F624FF171}",
                    "{A0530907-861A-402c-A4FF-1A4D8A7EA648}",
                    "{004A05BF-411A-4db4-8F1D-A108A492CA66}",
                    "{6C83CB2E-EA53-4ec5-905C-EDB81CD87C57}",
                    "{BC8D1692-F129-41ca-BB7A-6D154859A749}",
                    "{FB3535B0-B00A-4189-B930-040567D4E12D}",
                    "DOK_DEF",
                    "DOK_KSG",
                    "DOK_WPR",
                    "DOK_MOD",
                    "DOK_ZNK",
                    "DOK_PKS",
                    "DOK_CHD",
                    "DOK_CHZ",
                    "DOK_DEL",
                    "DOK_DSN",
                    "DOK_WYB",
                    "DOK_WYK",
                    "REJ_DEF",
                    "REJ_POK",
                    "REJ_KOK",
                    "REJ_ZNK",
                    "REJ_OSS",
                    "REJ_KSVK",
                    "ROZ_WPR",
                    "ROZ_ZNK",
                    "ROZ_WAL",
                    "ROZ_GTR",
                    "ROZ_PRZ",
                    "KRT_EXP",
                    "KRT_KRT",
                    "PKN_MOD",
                    "PKN_PGL",
                    "PKN_WSL",
                    "FRM_EXP",
                    "FRM_PAR",
                    "ROK_ZAM",
                    "ROK_ZOM",
                    "ROK_USU",
                    "ROK_NOW",
                    "ROK_ZTW",
                    "ROK_ZBO",
                    "INN_RAP",
                    "INN_SZC",
                    "INN_SPR",
                    "INN_PLW",
                    "INN_JPK",
                    "INN_WCW",
                    "INN_NIP",
                    "DEK_OBS",
                    "DEK_ZTW",
                    "DEK_FOR",
                    "DEK_WYJ",
                    "DEK_KWT",
                    "DEK_OKR",
                    "ADM_VBA",
                    "DDF_DEX",
                    "DDF_DIM",
                    "DDF_DP",
                    "DDF_FKS",
                    "DDF_FKZ",
                    "DDF_FVS",
                    "DDF_FVZ",
                    "DDF_FWN",
                    "DDF_FWV",
                    "DDF_PWN",
                    "DDF_RK",
                    "DDF_RKS",
                    "DDF_RKZ",
                    "DDF_RUS",
                    "DDF_RUZ",
                    "DDF_WB",
                    "DDF_WDT",
                    "DDF_WNT",
                    "b1fa49aa-466b-4ef3-82cc-c5d310fb349f",
                    "CONNECT_CONFIG",
                    "CONNECT_DOWNLOAD",
                    "KGW_EXEC",
                    "KGW_MANAGE",
                    "081FB652-332B-4C3E-94E1-4ABA65F34DA9",
                    "066983DC-1E55-4545-872A-83A4EF7C9F6A"
                };
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion

                #region Księgowy - uprawnienia ograniczone (Predefiniowane)
                role = null;
                operationNames = null;
                operationIdList = null;

                r.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(AccountLimitedPermissionsGUID);
                role.Name = "Księgowy - upraw. ograniczone (predefiniowane)";
                role.Description = "Księgowy - uprawnienia ograniczone (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                r.CheckAndVerify(FRoles.SaveRole(role));

                // Every entry in this list also appears in the head accountant list above, so the
                // two roles differ only by what the head accountant list adds.
                operationNames = new List<string>
                {
                    "{95F43722-FCC9-4ace-89F6-ABCE5B0CC21C}",
                    "{2DCFFFDC-1431-4ada-B0E0-460CED41F657}",
                    "{FB3535B0-B00A-4189-B930-040567D4E12D}",
                    "DOK_WPR",
                    "DOK_MOD",
                    "DOK_ZNK",
                    "DOK_PKS",
                    "DOK_CHD",
                    "DOK_CHZ",
                    "DOK_DEL",
                    "DOK_WYB",
                    "DOK_WYK",
                    "REJ_POK",
                    "REJ_KOK",
                    "ROZ_WPR",
                    "ROZ_ZNK",
                    "ROZ_WAL",
                    "ROZ_GTR",
                    "ROZ_PRZ",
                    "PKN_PGL",
                    "INN_RAP",
                    "INN_PLW",
                    "DEK_OBS",
                    "ADM_VBA",
                    "DDF_DEX",
                    "DDF_DIM",
                    "DDF_DP",
                    "DDF_FKS",
                    "DDF_FKZ",
                    "DDF_FVS",
                    "DDF_FVZ",
                    "DDF_FWN",
                    "DDF_FWV",
                    "DDF_PWN",
                    "DDF_RK",
                    "DDF_RKS",
                    "DDF_RKZ",
                    "DDF_RUS",
                    "DDF_RUZ",
                    "DDF_WB",
                    "DDF_WDT",
                    "DDF_WNT"
                };
                r.CheckAndVerify(FEKOperations.GetOperation(operationNames, out operationIdList));
                r.CheckAndVerify(FRoles.AddOperToRole(role.Id, operationIdList));
                #endregion
            }
            catch (Exception e)
            {
                // An exception from any region is recorded here. Roles already saved by earlier
                // regions stay in place, because nothing in this method undoes them.
                r.Add(e);
            }

            return r;
        }
        #endregion

        #region Uninstall module and roles
        /// <summary>
        /// Removes the predefined roles only when the target version's code equals ModuleCode. For
        /// any other code, r is returned with nothing added. Exceptions are caught and recorded
        /// instead of propagating.
        /// </summary>
        protected override IResult UninstallModule(IModuleInstallParams args)
        {
            CResult r = CResult.New(Resource.UninstallModule);

            try
            {
                // String.Equals here is ordinal and case-sensitive, so "cmn" would not match
                // "CMN". A null Code would throw NullReferenceException, which the catch below
                // records.
                if (args.TargetVersion.Code.Equals(ModuleCode))
                {
                    // The uninstall does not re-check whether FKF or TALSAZO is enabled, so it
                    // attempts removal of all eleven roles whether or not InstallModule created
                    // them.
                    r.AddAndVerify(UninstallRoles());
                }
            }
            catch (Exception e)
            {
                r.Add(e);
            }

            return r;
        }

        /// <summary>
        /// Removes the eleven roles one by one in the same order they are installed. Each role's
        /// identifiers are looked up from its GUID constant and the resulting collection is passed
        /// to RemoveRoles. An exception stops the remaining removals and is recorded in r.
        /// </summary>
        private IResult UninstallRoles()
        {
            CResult r = CResult.New(Resource.UninstallRoles);

            try
            {
                // Shared by every region. Each GetRolesIdsByGuids call reassigns it through the
                // out parameter before RemoveRoles reads it.
                ICollection<IIdentifier> idsList;

                #region Administrator systemu (Predefiniowane)
                // Lookups go by the same GUID constants assigned in InstallRoles_HM_FK, which is
                // why those constants must stay fixed once roles are installed.
                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(SystemAdministratorGUID) }, out idsList));
                // Removes whatever identifiers the lookup returned for this single GUID. Each
                // removal's result goes through r.AddAndVerify.
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion

                #region Sprzedaż - uprawnienia ograniczone (Predefiniowane)
                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(SalesLimitedPermissionsGUID) }, out idsList));
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion

                #region Sprzedaż - uprawnienia pełne (Predefiniowane)
                // The reset before each later lookup has no effect on the result, because the out
                // parameter overwrites idsList anyway.
                idsList = null;

                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(SalesFullPermissionsGUID) }, out idsList));
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion

                #region Magazyn - uprawnienia pełne (Predefiniowane)
                idsList = null;

                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(StorehouseFullPermissionsGUID) }, out idsList));
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion

                #region Logistyka - uprawnienia pełne (Predefiniowane)
                idsList = null;

                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(LogisticsFullPermissionsGUID) }, out idsList));
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion

                #region Handel - uprawnienia księgowe (Predefiniowane)
                idsList = null;

                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(BusinessFullPermissionsGUID) }, out idsList));
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion

                #region Kontrahenci - uprawnienia pełne (Predefiniowane)
                idsList = null;

                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(ContractorsFullPermissionsGUID) }, out idsList));
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion

                #region Kontrahenci - uprawnienia do przeglądania (Predefiniowane)
                idsList = null;

                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(ContractorsPermissionsToReviewGUID) }, out idsList));
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion

                #region Kontrahenci - uprawnienia do edycji (Predefiniowane)
                idsList = null;

                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(ContractorsPermissionsToEditGUID) }, out idsList));
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion

                #region Główny księgowy - uprawnienia pełne (Predefiniowane)
                idsList = null;

                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(HeadAccountantFullPermissionsGUID) }, out idsList));
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion

                #region Księgowy - uprawnienia ograniczone (Predefiniowane)
                idsList = null;

                r.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(AccountLimitedPermissionsGUID) }, out idsList));
                r.AddAndVerify(FRoles.RemoveRoles(idsList));
                #endregion
            }
            catch (Exception e)
            {
                r.Add(e);
            }

            return r;
        }
        #endregion

        /// <summary>
        /// The base upgrade runs first and its result seeds r. Each version threshold is then
        /// checked independently, so an upgrade for which both checks return true runs the 24.10
        /// block before the 25.20 block. Exceptions are recorded in r.
        /// </summary>
        protected override IResult UpgradeModule(IModuleUpgradeParams args)
        {
            CResult r = new CResult(base.UpgradeModule(args));

            try
            {
                // Version(24, 10) is major 24, minor 10. This block repeats the SQL editor steps
                // from InstallModule, with the same sqlEkId hand-off between the two calls.
                if(args.UpgradingModuleToVersion(new Version(24, 10)))
                {
                    r.Check(SQLReportsPermissionsCreator.InstallSqlEditorEk(out var sqlEkId));
                    r.Check(SQLReportsPermissionsCreator.InstallSqlEditorOperations(sqlEkId));
                }

                // Version(25, 20) is major 25, minor 20. The contact-person identifier from the
                // first call feeds the second, so the order must stay.
                if (args.UpgradingModuleToVersion(new Version(25, 20)))
                {
                    r.Check(ContactPersonPermissionsCreator.InstallContactPersonEk(out var contactEkId));
                    // Upgrade calls UpgradeOldContactOperations, whereas a fresh install calls
                    // InstallContactPersonOperations with the same kind of identifier.
                    r.Check(ContactPersonPermissionsCreator.UpgradeOldContactOperations(contactEkId));
                }
            }
            catch (Exception e)
            {
                r.Add(e);
            }

            return r;
        }

        /// <summary>
        /// Declares three module dependencies by GUID, each with ModuleDependencyOrder.Before and
        /// ModuleDependencyPresence.Any. A new array is built on every call.
        /// </summary>
        protected override ICollection<ModuleDependency> GetDependentOnModules()
        {
            string cmnModule = "{DD2AC0F4-16A0-4e76-93C5-2D754F20E293}";
            string ffkModule = "{533C9636-4DAE-46a9-B643-3CA2545138C6}";
            string kgwModule = "{F8E5CA80-53C5-4dd2-B7C3-3A2B2C964591}";

            // All three entries name this module as the dependent and differ only in the target
            // module GUID. Adding a dependency means adding another entry with its own GUID and
            // chosen order and presence values.
            return new ModuleDependency[] {
                new ModuleDependency(
                    this,
                    cmnModule,
                    ModuleDependencyOrder.Before,
                    ModuleDependencyPresence.Any),
                new ModuleDependency(
                    this,
                    ffkModule,
                    ModuleDependencyOrder.Before,
                    ModuleDependencyPresence.Any
                    ),
                new ModuleDependency(
                    this,
                    kgwModule,
                    ModuleDependencyOrder.Before,
                    ModuleDependencyPresence.Any)
            };
        }
    }
}
