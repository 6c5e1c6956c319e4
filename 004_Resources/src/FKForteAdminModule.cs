/*
 * Registers the finance and accounting module, coded "FKF", with the host. It creates the module's
 * DAL plugin, registers its entities, defines compatibility operations and roles, and subscribes
 * to firm logon and logoff, user logon and company upgrade events. InstallModule builds
 * permissions from the rights-definition and role-template tables, then classifications, stored
 * status queries, element kinds and history triggers; UpgradeModule adds operations and role
 * grants per target version, and UninstallModule removes most of what was installed. SQL patches
 * are tracked by profile entries keyed by patch name under PATCH_FIRMA_PLIK; an empty entry means
 * the patch still has to run. A nested static class creates the document item dimensions and
 * splits item amounts into classified scalars.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Forte.Modules.Administration.FKF.Resources.Data;
using Forte.Modules.Administration.FKF.Resources.Indexes;
using Forte.Modules.Administration.FKF.Resources.Patches;
using PrilaDex.BI.Forte.Services;
using PrilaDex.DocumentsSystem;
using PrilaDex.DocumentsSystem.DocumentsHierarchy.Classifications;
using PrilaDex.Functionality;
using Lorvomex.Common.Application;
using Lorvomex.Common.DAL;
using Lorvomex.Common.Defs;
using Lorvomex.Common.Licencing;
using Lorvomex.Common.StructTree.Struct;
using Lorvomex.Common.Subjects.Company;
using Lorvomex.Common.Subjects.Contractors;
using Lorvomex.Common.Subjects.Employees;
using Lorvomex.Common.Subjects.Persons;
using Lorvomex.Common.Users;
using Lorvomex.Modules.Administration;

namespace Forte.Modules.Administration.FKF {
    public sealed class FKForteAdminModule : ForteAdminModule, IModuleIndexesSettings {
        /// <summary>
        /// Identifier handed to the host through ModuleGuid.
        /// </summary>
        private const string MODULE_GUID = "{F8E5CA80-53C5-4dd2-B7C3-3A2B2C964591}";
        /// <summary>
        /// Fixed id of the role created from the template named "Główny księgowy". InstallRoles
        /// assigns it, _DefineFunctionalityRoles registers it, and install, upgrade and uninstall
        /// steps find the role again by this value, so it must not change once databases exist.
        /// </summary>
        private const string GLOWNY_KSIEGOWY_GUID = "{66607092-0039-4e3f-8885-83C81D02812C}";
        /// <summary>
        /// Second role that the 19.20 and later upgrade steps extend with new operations. It is
        /// only looked up in this class, so every use first checks that GetRoleData returned a
        /// role.
        /// </summary>
        private const string HeadAccountantFullPermissionsGUID = "{C24824CE-BCB9-4237-9BB9-02918D836A2D}";
        // Prawo do wejścia w moduł FKF
        private static readonly Guid MODULE_RIGHT_GUID = new Guid("73707092-0039-4e3f-8885-83C81D02812C");
        /// <summary>
        /// Id of the classification of dictionary elements used in the account plan; created in
        /// InstallDefClasifications and removed by guid in UninstallDefClasifications.
        /// </summary>
        private static readonly Guid AccountPlanElementsClassificationGuid = new Guid("20815B67-7EBF-4c7e-BFB0-5A70E05A4D78");
        /// <summary>
        /// Id of the account plan classification; created and removed together with
        /// AccountPlanElementsClassificationGuid.
        /// </summary>
        private static readonly Guid AccountPlanClassificationGuid = new Guid("54486361-8FB5-49d3-B7E0-BC8F042BD883");
        /// <summary>
        /// Module code reused in many places: owner and application of classifications and element
        /// kinds, the start of the licence registration key, the group name for rights installs,
        /// and the key looked up in ModulesToUpgrade and in UninstallModule.
        /// </summary>
        private const string MODULE_CODE = "FKF";
        /// <summary>
        /// Value returned by ForteModuleName.
        /// </summary>
        private const string FORTE_MODULE_NAME = "Finanse i Księgowość";
        /// <summary>
        /// Value passed as the "plik" parameter of the profile string commands; every patch record
        /// is read from and written under this name.
        /// </summary>
        private const string PATCH_FIRMA_PLIK = "FIRMA.FK";

        /// Dimensioning the FK documents.
        public static class DocumentDimensioning
        {
            /// <summary>
            /// Each nested class holds the persisted Guid of a dimension plus the Symbol and Name
            /// written when CreateDocClasification creates it.
            /// </summary>
            public static class Dimensions
            {
                /// <summary>
                /// Dimension that carries the document item id of a split amount part;
                /// CreateDocClasification gives it type long and makes it active but hidden.
                /// </summary>
                public static class DocumentItemId
                {
                    public static readonly Guid Guid = new Guid("{D51C753F-44B9-47C0-8926-42A5A4A78DAE}");
                    public static readonly string Symbol = "DocumentItemId";
                    public static readonly string Name = "ID pozycji dokumentu";
                }
                
                /// <summary>
                /// Dimension that carries the financial year id of a split amount part; created
                /// with the same settings as DocumentItemId.
                /// </summary>
                public static class YearId
                {
                    public static readonly Guid Guid = new Guid("{FA693B57-D15A-4EA3-8734-303C8FEA47AD}");
                    public static readonly string Symbol = "YearId";
                    public static readonly string Name = "ID roku finansowego FKF";
                }
            }

            /// <summary>
            /// Ids, names and storage of the classification that records split parts of document
            /// item amounts.
            /// </summary>
            public static class Classification
            {
                public static class DocumentItem
                {
                    public static readonly Guid Guid = new Guid("{555FB998-D556-4447-A439-FC2DC1A3F116}");
                    public static readonly string Name = "Zapisy dokumentów FKF";
                    public static readonly string Description = "Klasyfikacja zapisów dokumentów FKF.";
                    /// <summary>
                    /// Table name passed to AddClasification as the storage table of this
                    /// classification.
                    /// </summary>
                    public static readonly string TableName = "DocumentItemClassificationFK";

                    /// <summary>
                    /// Definition saved before the classification, because the classification is
                    /// built on this definition object.
                    /// </summary>
                    public static class Definition
                    {
                        public static readonly Guid Guid = new Guid("{388DB085-F105-41B6-B786-A80FE857463B}");
                        /// <summary>
                        /// Reuses the classification name, so definition and classification show
                        /// the same label.
                        /// </summary>
                        public static readonly string Name =  Classification.DocumentItem.Name;
                        public static readonly string Description = "Definicja klasyfikacji zapisów dokumentów FKF.";
                    }

                    /// <summary>
                    /// Scalar group that holds the amount parts. DivideItemAmount finds the group
                    /// by Name alone, so Name must stay unchanged once the group exists.
                    /// </summary>
                    public static class Scalar
                    {
                        public static readonly Guid Guid = new Guid("{00CA6CA0-59DE-4606-A6F9-2ED96C5438B5}");
                        public static readonly string Name = "Rozbicia zapisów FKF";
                        public static readonly string Description = "Rozbicia zapisów dokumentów FKF.";
                    }
                }
            }

            /// <summary>
            /// Creates dimensions, then the scalar group, then the definition, then the
            /// classification. The order matters: the definition lists the dimension ids, and the
            /// classification needs both the saved definition and the table name of the scalar
            /// group.
            /// </summary>
            internal static void CreateDocClasification()
            {
                // *** WYMIARY ***

                bool exists;
                // Only the DocumentItemId dimension is checked for existence; it is saved only
                // when the lookup reports it absent.
                CResult.Verify(FDimensions.DimensionExists(new CIdentifier(Dimensions.DocumentItemId.Guid), out exists));
                if(!exists)
                {
                    CClasificationDimension docIdDim = new CClasificationDimension();
                    docIdDim.Id = new CIdentifier(Dimensions.DocumentItemId.Guid);
                    docIdDim.Symbol = Dimensions.DocumentItemId.Symbol;
                    docIdDim.Name = Dimensions.DocumentItemId.Name;
                    docIdDim.DimCLRType = typeof(long);
                    docIdDim.DefaultValue = null;
                    docIdDim.DimActive = true;
                    docIdDim.DimVisible = false;
                    CResult.Verify(FDimensions.Save(docIdDim));
                }

                // The YearId dimension has no existence check and is saved on every call.
                CClasificationDimension yearIdDim = new CClasificationDimension();
                yearIdDim.Id = new CIdentifier(Dimensions.YearId.Guid);
                yearIdDim.Symbol = Dimensions.YearId.Symbol;
                yearIdDim.Name = Dimensions.YearId.Name;
                yearIdDim.DimCLRType = typeof(long);
                yearIdDim.DefaultValue = null;
                yearIdDim.DimActive = true;
                yearIdDim.DimVisible = false;
                CResult.Verify(FDimensions.Save(yearIdDim));

                // *** SKALARY ***
                CIdentifier docItemGrpScalar;
                // The group stores double values, matching the double parts added in
                // DivideItemAmount; the new group id comes back through docItemGrpScalar.
                CResult.Verify(FScalars.AddScalarGroup(Classification.DocumentItem.Scalar.Name, typeof(double), Classification.DocumentItem.Scalar.Description, out docItemGrpScalar));

                // *** KLASYFIKACJA ***
                CClasificationDef clasifDef = new CClasificationDef();
                clasifDef.Id = new CIdentifier(Classification.DocumentItem.Definition.Guid);
                clasifDef.Name = Classification.DocumentItem.Definition.Name;
                clasifDef.Description = Classification.DocumentItem.Definition.Description;
                clasifDef.Application = MODULE_CODE;
                clasifDef.Owner = MODULE_CODE;
                // Upper limit of BI dimensions recorded on the definition.
                clasifDef.BIDimsMaxCount = 10;

                // Dimension order on the definition: DocumentItemId first, then YearId.
                clasifDef.DimensionsIds = new IIdentifier[] 
                {
                    new CIdentifier(Dimensions.DocumentItemId.Guid), 
                    new CIdentifier(Dimensions.YearId.Guid)
                };

                // Saved before the classification is added, because the classification below is
                // built on clasifDef.
                CResult.Verify(FClasifications.SaveClasificationDef(clasifDef));

                DataTable scalarTable;
                // Reads the scalar group's table so its TableName can become the scalar table of
                // the classification.
                CResult.Verify(FScalars.GetGroupTable(docItemGrpScalar, out scalarTable));

                // Binds the classification to the definition, the scalar group's table and
                // DocumentItemClassificationFK, with "Id" as key column and "Pozycje" as its
                // label.
                FClasifications.AddClasification(new CClasification(
                    new CIdentifier(Classification.DocumentItem.Guid), clasifDef, Classification.DocumentItem.Name, Classification.DocumentItem.Description, "Pozycje", scalarTable.TableName, MODULE_CODE, true, "Id", Classification.DocumentItem.TableName, null));
            }

            /// <summary>
            /// Stores each element of amountParts as a separate scalar and classifies it with the
            /// given year and item id. The parts must add up exactly to amount, otherwise nothing
            /// is stored. CreateDocClasification must have run first, because the scalar group is
            /// looked up by name. An empty array passes only when amount is zero and then stores
            /// nothing; zero parts are stored like any other.
            /// </summary>
            internal static void DivideItemAmount(int yearId, int itemId, double amount, double[] amountParts)
            {
                // Sums as decimal. A double converted to decimal keeps at most 15 significant
                // digits, so parts 0.1 and 0.2 sum to exactly 0.3 and match an amount of 0.3,
                // while a double sum would give 0.30000000000000004.
                decimal partsSum = 0;
                foreach (double part in amountParts)
                    partsSum += (decimal)part;

                // Example: amount 100 with parts {30, 70} sums to 100 and passes; parts {33.33,
                // 33.33, 33.33} sum to 99.99 and throw ArgumentException before any scalar is
                // written.
                if ((decimal)amount != partsSum) throw new ArgumentException("Suma rozbić jest różna od bazowej kwoty.", "amountParts");

                CIdentifier grpScalarId;
                // Finds the scalar group by the name used when CreateDocClasification created it.
                CResult.Verify(FScalars.GetGroupId(Classification.DocumentItem.Scalar.Name, out grpScalarId));

                foreach(double part in amountParts)
                {
                    CIdentifier scalarIdentifier;
                    // Add scalar.
                    CResult.Verify(FScalars.AddScalar2Group(grpScalarId, part, DateTime.Now, out scalarIdentifier));
                    // Classify it.
                    CResult.Verify(FClasifications.ClasifyRecord(new CIdentifier(Classification.DocumentItem.Guid), scalarIdentifier, new Dictionary<IIdentifier, object> { 
                        { new CIdentifier() { GuidId = Dimensions.YearId.Guid }, yearId }, 
                        { new CIdentifier() { GuidId = Dimensions.DocumentItemId.Guid }, itemId } 
                    }));
                }
            }
        }

        #region IForteAdminModule Members

        protected override string ModuleGuid() { return MODULE_GUID; }
        /// <summary>
        /// Name and description come from the module's resource strings, unlike ModuleGuid and
        /// ForteModuleName, which use the constants above.
        /// </summary>
        protected override string ModuleName() { return Resource.ModuleName; }
        protected override string ModuleDesc() { return Resource.ModuleDescription; }
        /// Return Forte module name for this module.
        public override string ForteModuleName { get { return FORTE_MODULE_NAME; } }

        #endregion
        #region ForteAdminModule Members

        /// <summary>
        /// The FKF code that many steps below depend on.
        /// </summary>
        public override string ModuleCode { get { return MODULE_CODE; } }
        /// <summary>
        /// Builds the module's SQL Server DAL plugin. A constructor exception is stored in the
        /// returned result and pluginInstance stays null.
        /// </summary>
        protected override IResult CreatePluginInstance(out IDALPlugin pluginInstance)
        {
            CResult res = new CResult("CreatePluginInstance");
            pluginInstance = null;

            try { pluginInstance = new FKFForteAdminMSSQLServerDALPlugin(); }
            catch (Exception ex) { res.Add(ex); }

            return res;
        }

        /// <summary>
        /// Prepares the module: the base preparation runs first, then compatibility operations and
        /// roles are defined, then the event handlers are attached.
        /// </summary>
        public override IResult InternalPrepare()
        {
            // A failed base preparation returns at once, so none of the definitions or
            // subscriptions below happen.
            CResult result = new CResult(base.InternalPrepare());
            if (!result.Success) return result;

            try
            {
                // Operations are defined before roles; an error in either returns before any event
                // subscription.
                if (result.Check(_DefineFunctionalityOperations()).Error) return result;
                if (result.Check(_DefineFunctionalityRoles()).Error) return result;

                // Licence registration is tied to firm logon and logoff, see
                // FApplication_FirmLoggedOn and FApplication_FirmLoggedOff.
                FApplication.FirmLoggedOn += new ResultEventHandler<EventArgs>(FApplication_FirmLoggedOn);
                FApplication.FirmLoggedOff += new ResultEventHandler<EventArgs>(FApplication_FirmLoggedOff);

                // Handler that looks for this module's entry in the set of modules to upgrade.
                FCompany.StartingDBAndCompanyUpgrade += FCompany_StartingDBAndCompanyUpgrade;

                // The user logon handler checks and applies the 2016 SQL patches.
                FLoginService.UserLoggedOn += FLoginService_UserLoggedOn;
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Registers the base entities and commands first; only when that succeeds are the typed
        /// dataset's tables registered with default settings.
        /// </summary>
        protected override IResult RegisterEntitiesAndCommands()
        {
            CResult result = CResult.New("RegisterEntitiesAndCommands");

            // Stops before registering FKF_DS when the base registration fails.
            if (!result.Check(base.RegisterEntitiesAndCommands())) return result;

            FKF_DS ds = new FKF_DS();
            result.Check(DALFRegistration.RegisterEntitiesDefault(ds));

            return result;
        }

        /// <summary>
        /// On user logon, applies pending 2016 patches according to the module's database version.
        /// It does nothing while FDatabase.Processing is set.
        /// </summary>
        IResult FLoginService_UserLoggedOn(object sender, EventArgs args)
        {
            var res = new CResult("KIPAdminModule.FLoginService_UserLoggedOn");

            // Skips the patch check while database processing is in progress.
            if (FDatabase.Processing) return res;

            IModuleDataBaseVersion version;
            // Reads the module's registered database version by its code; the version object is
            // compared with resource versions below.
            res.CheckAndVerify(FModulesVersions.GetModuleVersionByCode(ModuleCode, out version));
            var test = Resource.ResourceManager.GetString("PATCH2016a_version");
            var ver = new Version(test);

            // When the database is at the PATCH2016a version, patch 2016a is applied without a
            // prompt; CheckAndInstallPatch does nothing when its profile record is already filled.
            if (version.Version == ver)
                res.CheckAndVerify(CheckAndInstallPatch(false, Resource.ResourceManager.GetString("PATCH2016a_name"), Resource.ResourceManager.GetString("PATCH2016a_firmaversion"), Resource.ResourceManager.GetString("PATCH2016a_resource"), "CDB_Fill_tables"));


            string napis;
            // Patch 2016b is offered, with a yes/no prompt, only when the database is at the
            // PATCH2016b version and the 2016a record was read without error and is not empty, so
            // 2016b always follows a recorded 2016a.
            if (version.Version == (new Version(Resource.ResourceManager.GetString("PATCH2016b_version"))) && !GetPatchRecValue(Resource.ResourceManager.GetString("PATCH2016a_name"), out napis).Error && !string.IsNullOrEmpty(napis))
            { res.CheckAndVerify(CheckAndInstallPatch(true, Resource.ResourceManager.GetString("PATCH2016b_name"), Resource.ResourceManager.GetString("PATCH2016b_firmaversion"), Resource.ResourceManager.GetString("PATCH2016b_resource"), "CDB_Fill_tables")); }

            return res;
        }

        /// <summary>
        /// Detaches the handlers attached in InternalPrepare and then runs the base unpreparation.
        /// </summary>
        public override IResult InternalUnprepare()
        {
            CResult result = new CResult("FKForteAdminModule.InternalUnprepare");

            try
            {
                // Removal works with new delegate instances, because delegates built from the same
                // target and method compare equal.
                FApplication.FirmLoggedOn -= new ResultEventHandler<EventArgs>(FApplication_FirmLoggedOn);
                FApplication.FirmLoggedOff -= new ResultEventHandler<EventArgs>(FApplication_FirmLoggedOff);

                FCompany.StartingDBAndCompanyUpgrade -= FCompany_StartingDBAndCompanyUpgrade;
            }
            catch (Exception ex)
            {
                // On an exception the method returns here, so base.InternalUnprepare is not run.
                result.Add(ex);

                return result;
            }

            result.Check(base.InternalUnprepare());

            return result;
        }

        /// <summary>
        /// Declares one dependency on another module by its guid, ordered AfterDependent and
        /// required according to circumstances.
        /// </summary>
        protected override ICollection<ModuleDependency> GetDependentOnModules()
        {
            return new ModuleDependency[]
            {
                new ModuleDependency(this, new Guid("{533C9636-4DAE-46a9-B643-3CA2545138C6}"), ModuleDependencyOrder.AfterDependent, ModuleDependencyPresence.AccordingToCircumstances)
            };
        }

        /// <summary>
        /// Callback passed with the licence registration; it ignores its arguments and always
        /// returns a new result under the name "FKFForteAdminModule".
        /// </summary>
        private IResult _LicenceEvent(string prefix, LicenceEventType eventType, IResult res)
        {
            return new CResult("FKFForteAdminModule");
        }

        /// <summary>
        /// Pobiera prefix wersji który powinien być stosowany dla tej wersji modułu.
        /// </summary>
        /// <returns>Prefix wersji licencji odpowiadający wersji modułu.</returns>
        private string GetLicencePrefixVersion()
        {
            IRegisteredModuleVersion modVersion;
            // Looks up the module version registered for the current system version.
            CResult.Verify(FModulesVersions.GetRegisteredModuleVersion(MODULE_CODE, FModulesVersions.SystemVersion, out modVersion));

            string ver = String.Empty;

            // With no registered version the prefix stays empty, and the licence key becomes just
            // MODULE_CODE.
            if (modVersion != null)
            {
                // Dla Przełączników wer. 13.10. każdy moduł powinien zachować swobodę nadawania nowych prefixów wersji licencji.
                if (modVersion.Version.Major == 13 && modVersion.Version.Minor == 10)
                    ver = "130";
                else
                    ver = FLicencing.GetLicencePrefixVersion(modVersion.Version);
            }

            return ver;
        }

        #region Event Handlers
        /// <summary>
        /// On firm logon, and only when online licensing is off, registers the licence under
        /// MODULE_CODE plus the version prefix and attaches the description decorator.
        /// </summary>
        private IResult FApplication_FirmLoggedOn(object sender, EventArgs args)
        {
            CResult result = new CResult("FApplication_FirmLoggedOn");

            try
            {
                // Register FKF module for additional licencing operations only when not licencing online.
                if (!FTemporaryOnlineLicencing.Settings.Online)
                {
                    // The same prefix must be computed again at logoff, or the unregister call
                    // would target a different key.
                    string prefix = GetLicencePrefixVersion();

                    // Ties the licence key to the module access right and to the _LicenceEvent
                    // callback.
                    result.Check(
                        FLicencing.RegisterLicence(new CLicenceRegistration(
                            MODULE_CODE + prefix,
                            new CIdentifier(MODULE_RIGHT_GUID),
                            new LicenceEventDelegate(_LicenceEvent))));

                    // The decorator is registered under the bare module code, without the version
                    // prefix.
                    result.Check(FLicencing.RegisterLicenceDecorator(MODULE_CODE, new FLicencing.LicenceDecoratorDelegate(_FKFComponentsDescriber)));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Reverses FApplication_FirmLoggedOn under the same online check: unregisters the prefixed
        /// licence key and the decorator under the bare code.
        /// </summary>
        private IResult FApplication_FirmLoggedOff(object sender, EventArgs args)
        {
            CResult result = new CResult("FApplication_FirmLoggedOff");
            try
            {
                // Unregister FKF module from additional licencing operations only when not licencing online.
                if (!FTemporaryOnlineLicencing.Settings.Online)
                {
                    string prefix = GetLicencePrefixVersion();

                    result.Check(FLicencing.UnregisterLicencedModule(MODULE_CODE + prefix));
                    result.Check(FLicencing.UnregisterLicenceDecorator(MODULE_CODE));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }


        /// <summary>
        /// Builds the licence description shown to the user. It chooses the Polish plural ending
        /// for the number of seats and appends the expiry date when it applies. A null licence
        /// gives an empty text and no prefix.
        /// </summary>
        private CLicenceDecorate _FKFComponentsDescriber(ILicence licence)
        {
            string s = "";

            if (licence != null)
            {
                int n = licence.UsersLimit;

                // The last digit and the last two digits pick the ending. The base word
                // "stanowisk" gets 'a' for last digits 2 to 4 outside the teens, and 'o' for
                // exactly one.
                int n_10 = n % 10;
                char poprKoncowka = '\0';
                // Example: 22 gives last digit 2 and n % 100 = 22, so "22 stanowiska"; 12 gives
                // last digit 2 but n % 100 = 12, so no ending: "12 stanowisk".
                if (n_10 >= 2 && n_10 <= 4)
                {
                    if (n % 100 < 10 || n % 100 > 19)
                        poprKoncowka = 'a';
                }
                // Exactly 1 gives "1 stanowisko"; 11 has last digit 1 but is not 1, so it stays
                // "11 stanowisk", as do 5 and 0.
                if (n == 1)
                    poprKoncowka = 'o';
                s = String.Format("Licencja: {0} stanowisk", n);
                // A char compared with 0 is compared with '\0', so the ending is appended only
                // when one of the branches above set it.
                if (poprKoncowka != 0)
                    s += poprKoncowka;
                // The expiry date is appended only when the default string of TimeOut contains a
                // hyphen, written in short date format after ", do ".
                if (licence.TimeOut.ToString().Contains("-"))
                {
                    s += ", do ";
                    s += licence.TimeOut.ToShortDateString();
                }
            }


            // Przelacznik1 on a licence selects the "RMK" prefix; otherwise the prefix is empty.
            String prefiks2 = (licence != null && licence.Przelacznik1) ? "RMK" : String.Empty;
            return new CLicenceDecorate(prefiks2, s);

        }


        /// <summary>
        /// Rejestruje operacje w systemie kompatybilności.
        /// </summary>
        private IResult _DefineFunctionalityOperations()
        {
            // Defines three operations under the main compatibility, plus the ADM_VBA operation.
            // Nothing is defined when online licensing is on, and the result then stays empty.
            CResult result = new CResult("_DefineFunctionalityOperations");
            List<IOperation> operations = new List<IOperation>();

            // Operations are created with Guid.Empty as id; the shortcut string identifies each
            // one.
            operations.Add(new COperation(Guid.Empty, "PPF_DNZ", "Nadaje dostęp do niezatwierdzonych płatności"));
            operations.Add(new COperation(Guid.Empty, "PPF_ZPL", "Umożliwia zatwierdzanie płatności"));
            operations.Add(new COperation(Guid.Empty, "b1fa49aa-466b-4ef3-82cc-c5d310fb349f", "Zmiana wartości wymiarów kont i użytych słowników"));

            if (!FTemporaryOnlineLicencing.Settings.Online)
            {
                if (operations.Count > 0)
                    result.Check(FFunctionality.DefineFunctionalityOperations(Functionality.MainCompatibility, operations));

                // ADM_VBA is defined in a separate call with its own list.
                result.Check(FFunctionality.DefineFunctionalityOperations(Functionality.MainCompatibility,
                                                                          new List<IOperation>() { new COperation(Guid.Empty, "ADM_VBA", "Środowisko VBA IDE") }));
            }
            return result;
        }
        /// <summary>
        /// Rejestruje role w systemie kompatybilności księgowej.
        /// </summary>
        private IResult _DefineFunctionalityRoles()
        {
            // Registers the chief accountant role under the accountant compatibility, with numeric
            // id -1 and the fixed role guid, only when online licensing is off.
            CResult result = new CResult("_DefineFunctionalityRoles");
            if (!FTemporaryOnlineLicencing.Settings.Online)
                result.Check(FFunctionality.DefineFunctionalityRoles(Functionality.AccountantCompatibility,
                                                                     new List<IRole>() {
                                                                         new CRole(
                                                                             new CIdentifier(-1, 
                                                                             new Guid(GLOWNY_KSIEGOWY_GUID)), 
                                                                             string.Empty, string.Empty, false, false)
                                                                     }
                                                                    ));

            return result;
        }
        #endregion

        /// <summary>
        /// Makes sure the module access right exists with its reference data. A missing right is
        /// created under the permissions-to-modules element kind, and a right with a different
        /// shortcut is reset to the resource values.
        /// </summary>
        private IResult InstallPermissionToModuleFKF()
        {
            CResult result = new CResult(Resource.InstallPermissionToModuleFKF);

            try
            {
                IOperation op = null;
                // An error in the lookup stops the method here, so a failed lookup is never read
                // as a missing right.
                result.Check(FEKOperations.GetOperation(new CIdentifier(MODULE_RIGHT_GUID), out op));
                if (!result.Success) return result;

                    
                // A null operation with a successful lookup means the right is not defined yet.
                if (op == null)
                {
                    // Wymagane prawo nie występuje w bazie definicji. Wkładamy je.
                    result.Check(FEKOperations.NewOperation(out op));
                        
                    // The new right takes the fixed MODULE_RIGHT_GUID, which is also the id used
                    // for licence registration and for uninstall.
                    op.Id.GuidId = MODULE_RIGHT_GUID;
                    op.Shortcut = Resource.FkfOperationShortcut;
                    // Name is set to the shortcut resource text, not to a separate name.
                    op.Name = Resource.FkfOperationShortcut;
                    op.Description = Resource.FkfOperationDsc;
                    List<IOperation> opList = new List<IOperation>();
                    opList.Add(op);

                    IElementKind ek = null;
                    // The right is added only when the element kind is found; otherwise it is
                    // built but never stored.
                    result.Check(FElementKind.GetElementKindByGuid(FPermissions.PERMISSIONS_TO_MODULES_ELEMENTKIND_GUID, out ek));
                    if (result.Success && ek != null)
                        result.Check(FEKOperations.AddOperation(opList, ek.Id));
                }
                else if (op.Shortcut != Resource.FkfOperationShortcut)
                {
                    // Wymagane prawo występuje w bazie danych, ale dane odbiegają od wzorca
                    // przywracamy je do stanu "wzorcowego"
                    op.Shortcut = Resource.FkfOperationShortcut;
                    // Repair path: shortcut, name and description are rewritten and saved; the
                    // result of SaveOperation is not added to result.
                    op.Name = Resource.FkfOperationShortcut;
                    op.Description = Resource.FkfOperationDsc;
                    FEKOperations.SaveOperation(op);
                }
            }
            catch (Exception exp)
            {
                result.Add(exp);
            }

            return result;
        }

        /// <summary>
        /// Maps a rights group code to its fixed group guid. An unknown code gets a fresh random
        /// guid on every call, so two calls with the same unknown code return different ids.
        /// </summary>
        private Guid OperationGuid(string kod)
        {
            // The table is rebuilt on every call; its initial capacity of 15 is only a sizing hint
            // and it grows to hold all entries.
            var OperationHash = new Hashtable(15) 
            {
                { 
                    "PPF", new Guid("39402834-C6D0-4F6F-9F97-12EDD723A2A2")
                }, 
                {
                    "KRT", new Guid("1DAB2B91-BF5C-4E3B-91C9-1D99D7DA4EC3")
                }, 
                {
                    "DEK", new Guid("CBAC6238-0C20-4864-A7B3-2D1AC666034A")
                },
                {
                    "DDF", new Guid("4375FDD6-FE8D-43BE-A5DF-3835E78007DA")
                }, 
                {
                    "REJ", new Guid("31180855-C27A-472F-9C43-5438C9F2FA92")
                }, 
                {
                    "ROZ", new Guid("FA38B643-72FA-426F-8591-62084BEA29F2")
                }, 
                {
                    "FRM", new Guid("CEDAFA75-EB97-48DD-A2F7-89306FFCCEB0")
                }, 
                {
                    "ADM", new Guid("C64517EB-1AE0-46F6-BCC9-A2C7D9EA7CC6")
                },
                {
                    "PKN", new Guid("146CF9B6-0A6B-401D-BD39-B60B13A3BB9B")
                }, 
                {
                    "ROK", new Guid("66FC87E7-236E-4812-A618-BBCA2D8B1415")
                }, 
                {
                    "INN", new Guid("4D8BDE60-6045-4DB5-802E-DC2E164797A8")
                }, 
                {
                    "DOK", new Guid("ABA21861-C197-4CFF-85DE-F7FC7DFEA715")
                },
                {
                    "Współpraca z Dłużnik", new Guid("85DA36DF-7A28-4D52-9E20-C4743E4E8889")
                },
                {
                    "Budżety finansowe", new Guid("B4782B22-2BB9-4184-8C35-9D9D8D966CFB")
                },
                {
                    "CONNECT", new Guid("4082503C-6A76-45D7-A469-A3CCE282A3E7")
                },
                {
                    "Arkusze Analityczne", new Guid("9B287298-BB76-445C-911B-9F3DA0FC77DC")
                },
                {
                    "JPK", new Guid("FD3552ED-99B9-4009-94CA-AF4F228101C7")
                }
            };
            
            // Example: "DOK" always gives the same guid; a code missing from the table, such as
            // "XYZ", gives a new Guid each time.
            if (OperationHash.ContainsKey(kod))
                return ((Guid)OperationHash[kod]);
            else
                return Guid.NewGuid();
        }
        
        /// <summary>
        /// Creates one operation per child row of the rights definition table and installs it under
        /// its parent group. It then grants DOK_REL to the current user. An empty definition table
        /// throws, and the exception ends up in the result.
        /// </summary>
        private IResult InstallFKFUserRights()
        {
            CResult result = new CResult(Resource.InstallFKFUserRights);
            try
            {
                FKF_DS ds = new FKF_DS();

                //  wczytujemy definicje praw dla modułu FKF
                IDALResult res = DALFExec.ExecuteCmd(
                    new CDALRequest(
                        null, null, CDALRequest.GetResCols(
                                        new CResultColumn(ds.defPrawa.idColumn, "id"),
                                        new CResultColumn(ds.defPrawa.kodColumn, "kod"),
                                        new CResultColumn(ds.defPrawa.parentIdColumn, "parentId"),
                                        new CResultColumn(ds.defPrawa.nazwaColumn, "nazwa"),
                                        new CResultColumn(ds.defPrawa.opisColumn, "opis"),
                                        new CResultColumn(ds.defPrawa.kolejnoscColumn, "kolejnosc")
                                    ), new IJoinCriteria[] { }, null,
                                        new COrderedCol[]
                                        {
                                            new COrderedCol(ds.defPrawa, ds.defPrawa.parentIdColumn), 
                                            new COrderedCol(ds.defPrawa, ds.defPrawa.kolejnoscColumn)
                                        }, null, null));

                // A failed read is handed to SCTUtility.Verify before its data set is touched.
                if (res.Error)
                    SCTUtility.Verify(res);

                new DataTable();
                // The read rows come back in the table named "LastJoinRead".
                DataTable data = res.ResultDataSet.Tables["LastJoinRead"];

                if (data.Rows.Count == 0)
                    throw new Exception("Nie odnaleziono definicji praw!");

                // Maps a root row's id to its code; each child finds its group code here through
                // its parentId.
                Hashtable HashIds = new Hashtable();

                // Children look up their parent in HashIds, so the ordering by parentId is what
                // puts group rows ahead of the rows that point to them.
                foreach (DataRow r in data.Rows)
                {
                    // Rows without a parent are groups; they are only remembered, not installed as
                    // operations.
                    if (r.IsNull("parentId"))
                    {
                        HashIds.Add(r["id"], r["kod"] as string);
                    }
                    else
                    {
                        IOperation oper = null;
                        result.Check(FEKOperations.NewOperation(out oper));
                        // Each install gives every operation a new random guid; later code finds
                        // these operations by shortcut (kod), not by id.
                        oper.Id.GuidId = Guid.NewGuid();
                        oper.Shortcut = r["kod"] as string;
                        oper.Name = r["nazwa"] as string;
                        oper.Description = r["opis"] as string;

                        List<IOperation> opList = new List<IOperation>();
                        opList.Add(oper);

                        // The group id comes from OperationGuid on the parent code, and the parent
                        // code also serves as the group name; a single-element list is installed
                        // per row.
                        result.Check(FOPermissions.Install(
                            OperationGuid(HashIds[r["parentId"]] as string),
                            MODULE_CODE,
                            HashIds[r["parentId"]] as string, 
                            opList));
                    }
                }

                // InstallDocumentRedelegationPermission
                result.Check(InstallDocumentRedelegationPermission());
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }
        /// <summary>
        /// Grants the DOK_REL operation, looked up by shortcut, to the currently logged-in user,
        /// passing true to GrantAccess.
        /// </summary>
        private IResult InstallDocumentRedelegationPermission()
        {

            var res = new CResult("InstallDocumentredelegationPermission");
            IOperation op;

            res.Check(FEKOperations.GetOperation("DOK_REL", out op));
            IIdentifier currentUser;
            res.Check(FLoginService.GetCurrentUserId(out currentUser));
            res.Check(FOPermissions.GrantAccess(currentUser, new List<IOperation> { op }, true));
            
            return res;
        }

        /// <summary>
        /// Adds a fixed set of contractor, employee, person, dictionary and company operations to
        /// the chief accountant role.
        /// </summary>
        private IResult InstallNewUserRights4Role()
        {
            CResult result = new CResult(Resource.InstallNewPerrmission4Roles);

            try
            {
                // Twelve operation ids; UninstallNewUserRights4Role removes the same list, so both
                // lists must be changed together.
                List<IIdentifier> operGuidId = new List<IIdentifier>()
                {
                    new CIdentifier(FContractors.OperationsGuids.Access),
                    new CIdentifier(FContractors.OperationsGuids.View),
                    new CIdentifier(FContractors.OperationsGuids.Remove),
                    new CIdentifier(FContractors.OperationsGuids.EditIdentify),
                    new CIdentifier(FContractors.OperationsGuids.Edit),
                    new CIdentifier(FContractors.OperationsGuids.Activity),
                    
                    // prawa do modułu HR
                    new CIdentifier(FEmployees.OperationsGuids.Access),
                    new CIdentifier(FEmployees.OperationsGuids.Activity),

                    new CIdentifier(FPersons.OperationsGuids.Access),
                    new CIdentifier(FDicts.OperationsGuids.AddDict),

                    // prawa z podmodułu HR
                    new CIdentifier(FEmployees.OperationsGuids.SecurePD),
                    new CIdentifier(FCompany.DataChangeOperationGuid)
                };

                List<IOperation> operations = new List<IOperation>();

                // Loads the operations by id; only their ids are used below.
                result.AddAndVerify(FEKOperations.GetOperations(operGuidId, out operations));

                IEnumerable<IIdentifier> operIds = operations.Select(o => o.Id);

                ICollection<IIdentifier> rolesIds;
                // Relies on InstallRoles having already created the role with the chief accountant
                // guid.
                result.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(GLOWNY_KSIEGOWY_GUID) }, out rolesIds));

                // Takes the first matching role; a missing role leaves roleId null, which is
                // passed on as is.
                IIdentifier roleId = rolesIds.FirstOrDefault();

                result.Check(FRoles.AddOperToRole(roleId, operIds.ToList()));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Creates the account plan classification definition with the cost centre (MPK) dimension,
        /// then two classifications on it: one for the account plan itself and one for the
        /// dictionary elements used in it.
        /// </summary>
        private IResult InstallDefClasifications()
        {
            CResult result = new CResult("InstallDefClasifications");

            try
            {
                CClasificationDef cd = new CClasificationDef();
                  
                cd.Application = MODULE_CODE;
                cd.Description = "Definicja klasyfikacji planu kont - FKF";
                cd.Name = "Definicja klasyfikacji planu kont - FKF";
                cd.Owner = MODULE_CODE;
                // Numeric id -1 with the PlanKontClasificationDefGuid from FMpk.
                cd.Id = new CIdentifier(-1, FMpk.PlanKontClasificationDefGuid);
                cd.BIDimsMaxCount = 10; // Narazie - Jeszcze nie potrzebujemy BI, więc te max. ilość wymiarów tu ustawiamy.

                IDimension mpkDimension;
                // The MPK dimension is read from FMpk and wrapped as the definition's only
                // classification dimension.
                result.CheckAndVerify(FMpk.GetMpkDimension(out mpkDimension));
                var mpkClasificationDim = new CClasificationDimension(mpkDimension);
                // Both ordinary and BI order are 0, making it the first dimension.
                mpkClasificationDim.DimOrder = 0;
                mpkClasificationDim.DimOrderBI = 0;
                cd.ClasificationDimensions.Add(mpkClasificationDim);

                // The definition is saved before either classification that uses it is added.
                result.CheckAndVerify(FClasifications.SaveClasificationDef(cd));

                // definicja klasyfikacji planu kont 
                CClasification cls = new CClasification(
                    new CIdentifier(AccountPlanClassificationGuid),
                    cd,
                    "Klasyfikacja planu kont",
                    "Klasyfikacja planu kont",
                    "konta",
                    "plankont",
                    MODULE_CODE,
                    false,
                    "guid",
                    "AccountPlanClasification",
                    null);
                // Account plan classification on the "plankont" source with key column "guid",
                // stored in "AccountPlanClasification".
                result.CheckAndVerify(FClasifications.AddClasification(cls));

                // Elements classification on the "Elements" source with key column "ElementId",
                // stored in "AccountPlanElementsClasification"; unlike the previous one it passes
                // true in the flag argument.
                CClasification clsGroups = new CClasification(
                    new CIdentifier(AccountPlanElementsClassificationGuid),
                    cd,
                    "Klasyfikacja słowników planu kont",
                    "Klasyfikacja elementów słownika użytych w planie kont",
                    "elementy",
                    "Elements",
                    MODULE_CODE,
                    true,
                    "ElementId",
                    "AccountPlanElementsClasification",
                    null);
                result.CheckAndVerify(FClasifications.AddClasification(clsGroups));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Creates one role per row of the role-template table and attaches the operations listed
        /// for that template in prawaWzorca. An empty template table throws, and the exception ends
        /// up in the result.
        /// </summary>
        private IResult InstallRoles()
        {
            CResult result = new CResult(Resource.InstallRoles);

            try
            {
                FKF_DS ds = new FKF_DS();

                //  wczytujemy definicje praw dla modułu FKF
                IDALResult res = DALFExec.ExecuteCmd(
                    new CDALRequest(
                        null, null, CDALRequest.GetResCols(
                                        new CResultColumn(ds.wzorcePraw.idColumn, "id"),
                                        new CResultColumn(ds.wzorcePraw.nazwaColumn, "nazwa"),
                                        new CResultColumn(ds.wzorcePraw.opisColumn, "opis")
                                    ), new IJoinCriteria[] { },
                                        null,
                                        null,
                                        null, null, null));

                // A failed read is handed to SCTUtility.Verify before its rows are used.
                if (res.Error)
                    SCTUtility.Verify(res);

                new DataTable();
                DataTable data = res.ResultDataSet.Tables["LastJoinRead"];

                // No templates means no roles; the exception message is caught below and stored in
                // the result.
                if (data.Rows.Count == 0)
                    throw new Exception("Nie odnaleziono wzorców praw!");

                // Pairs each template id with the new role guid.
                System.Collections.Hashtable OldNewId = new System.Collections.Hashtable();

                foreach (DataRow r in data.Rows)
                {
                    IRole role;
                    result.CheckAndVerify(FRoles.NewRole(out role));
                    // Only an exact name match gets the fixed chief accountant guid; every other
                    // template gets a random one, so only that role can be found again later.
                    if (r["nazwa"] as string == "Główny księgowy")
                        role.Id.GuidId = new Guid(GLOWNY_KSIEGOWY_GUID);
                    else
                        role.Id.GuidId = Guid.NewGuid();

                    OldNewId.Add(r["id"], role.Id.GuidId);

                    // Name and description get the suffix " w module Finanse i Księgowość".
                    role.Name = (r["nazwa"] as string) + " w module Finanse i Księgowość";
                    role.Description = (r["opis"] as string) + " w module Finanse i Księgowość";
                    role.SystemRole = false;
                    role.GlobalRole = false;
                    // The role is saved before operations are attached, because AddOperToRole
                    // needs the role's id.
                    result.CheckAndVerify(FRoles.SaveRole(role));

                    // Inner join of rights definitions with template rights, used to turn the
                    // right ids of a template into operation shortcuts.
                    CJoinCriteria[] jc = new CJoinCriteria[] { 
                        new CJoinCriteria(
                            ds.defPrawa, 
                            ds.prawaWzorca, 
                            new DataColumn[] { ds.defPrawa.idColumn }, 
                            new DataColumn[] { ds.prawaWzorca.prawoIdColumn }, 
                            SSJoinType.Inner)
                    };

                    // Reads the codes of every right attached to the current template, filtered on
                    // wzorzecId equal to the template row id.
                    IDALResult res1 = DALFExec.ExecuteCmd(
                        new CDALRequest(
                            null, null, CDALRequest.GetResCols(
                                            new CResultColumn(ds.defPrawa.kodColumn, "kod"),
                                            new CResultColumn(ds.prawaWzorca.prawoIdColumn, "idPrawo")
                                        ), jc,
                                            new CCondition[] 
                                            {
                                                new CCondition(ds.prawaWzorca.wzorzecIdColumn, r["id"]) 
                                            }, null,
                                            null, null, null));

                    if (res1.Error)
                        SCTUtility.Verify(res1);

                    new DataTable();
                    DataTable data1 = res1.ResultDataSet.Tables["LastJoinRead"];

                    List<IIdentifier> opList = new List<IIdentifier>();

                    foreach (DataRow r1 in data1.Rows)
                    {
                        IOperation op = null;

                        // The operation is found by code, so InstallFKFUserRights must already
                        // have created it; InstallModule calls that method first for this reason.
                        result.CheckAndVerify(FEKOperations.GetOperation(r1["kod"] as string, out op));
                        opList.Add(op.Id);
                    }
                    // All operations of the template are attached to the role in one call.
                    result.CheckAndVerify(FRoles.AddOperToRole(role.Id, opList));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Stores two named read requests in group "FK": the e-declaration status of tax
        /// declarations and the status of JPK reports. The column lists are built from the current
        /// classification tables.
        /// </summary>
        private IResult InstallClasificationsViews()
        {
            CResult result = new CResult("InstallClasificationsViews");

            try
            {
                // Loads the tax declarations classification table to take its column objects.
                DataTable TaxDeclarations = FClasifications.GetClasificationTable(new CIdentifier(PrilaDex.DocumentsSystem.DocumentsHierarchy.Classifications.TaxDeclarations.Guid));

                // The element id column is aliased "EDeclarationGuid", while the dimension of the
                // same name keeps its own DimColumnName alias, so the two result columns do not
                // collide.
                CDALRequest cmd = new CDALRequest(new CResultColumn[] 
                    { 
                        new CResultColumn(TaxDeclarations.Columns[FClasifications.ClasificationElementIdColumnName], "EDeclarationGuid"),
                        new CResultColumn(TaxDeclarations.Columns[FClasifications.DimColumnName("ReferenceNumber")]),
                        new CResultColumn(TaxDeclarations.Columns[FClasifications.DimColumnName("SentDate")]),
                        new CResultColumn(TaxDeclarations.Columns[FClasifications.DimColumnName("InternalState")]),
                        new CResultColumn(TaxDeclarations.Columns[FClasifications.DimColumnName("DocumentNameToModulesRecognition")]),
                        new CResultColumn(TaxDeclarations.Columns[FClasifications.DimColumnName("IsConfirmed")]),
                        new CResultColumn(TaxDeclarations.Columns[FClasifications.DimColumnName("EDeclarationGuid")], FClasifications.DimColumnName("EDeclarationGuid")),
                        new CResultColumn(TaxDeclarations.Columns[FClasifications.DimColumnName("EDeclarationState")]),
                        new CResultColumn(TaxDeclarations.Columns[FClasifications.DimColumnName("EDeclarationModified")])
                    }, null);
                // Stored as "DeclarationsEStatus"; several upgrade steps call this method again to
                // store the request once more.
                result.Check(DALFExec.StoreRequest("DeclarationsEStatus", "FK", cmd));

                // Same pattern for the JPK reports classification.
                DataTable JpkTable = FClasifications.GetClasificationTable(new CIdentifier(PrilaDex.DocumentsSystem.DocumentsHierarchy.Classifications.JpkReports.Guid));

                // The JPK request aliases its element id as "JpkGuid" and includes FormCode in
                // place of DocumentNameToModulesRecognition.
                CDALRequest cmd2 = new CDALRequest(new CResultColumn[] 
                    { 
                        new CResultColumn(JpkTable.Columns[FClasifications.ClasificationElementIdColumnName], "JpkGuid"),
                        new CResultColumn(JpkTable.Columns[FClasifications.DimColumnName("ReferenceNumber")]),
                        new CResultColumn(JpkTable.Columns[FClasifications.DimColumnName("SentDate")]),
                        new CResultColumn(JpkTable.Columns[FClasifications.DimColumnName("InternalState")]),
                        new CResultColumn(JpkTable.Columns[FClasifications.DimColumnName("IsConfirmed")]),
                        new CResultColumn(JpkTable.Columns[FClasifications.DimColumnName("FormCode")]),
                        new CResultColumn(JpkTable.Columns[FClasifications.DimColumnName("EDeclarationGuid")], FClasifications.DimColumnName("EDeclarationGuid")),
                        new CResultColumn(JpkTable.Columns[FClasifications.DimColumnName("EDeclarationState")]),
                        new CResultColumn(JpkTable.Columns[FClasifications.DimColumnName("EDeclarationModified")])
                    }, null);
                // Stored as "DeclarationsJPKStatus" in the same "FK" group.
                result.Check(DALFExec.StoreRequest("DeclarationsJPKStatus", "FK", cmd2));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Installs user history triggers on the tax declarations and JPK reports classification tables.
        /// </summary>
        /// <param name="installationSwitch">Flags selecting which history triggers should be installed.</param>
        private IResult InstallHistoryTriggers(HistoryTriggerInstallationSwitch installationSwitch = HistoryTriggerInstallationSwitch.InsertUpdate | HistoryTriggerInstallationSwitch.Delete)
        {
            CResult r = new CResult("InstallHistoryTriggers");
            try
            {
                // Both classification tables are loaded fresh, so the triggers target the current
                // table definitions.
                DataTable TaxDeclarations = FClasifications.GetClasificationTable(new CIdentifier(PrilaDex.DocumentsSystem.DocumentsHierarchy.Classifications.TaxDeclarations.Guid));
                DataTable JpkTable = FClasifications.GetClasificationTable(new CIdentifier(PrilaDex.DocumentsSystem.DocumentsHierarchy.Classifications.JpkReports.Guid));

                // Both tables are put in one data set so they can be registered together.
                DataSet set = new DataSet("DSet_" + TaxDeclarations);
                set.Tables.Add(TaxDeclarations);
                set.Tables.Add(JpkTable);

                // Registers them through the module's own plugin registration, which
                // pluginRegistration refers to.
                var registrations = new IDALPluginRegistration[] { pluginRegistration };

                r.Check(DALFRegistration.RegisterEntities(set, false, false, registrations));

                // Example: the default value InsertUpdate | Delete, which is 3, runs both
                // branches; upgrade 23.20 passes 1 and gets only the first, upgrade 24.10 passes 2
                // and gets only the second.
                if (installationSwitch.HasFlag(HistoryTriggerInstallationSwitch.InsertUpdate))
                {
                    // Each reserved command is added to the table before it is executed against
                    // that table.
                    r.Check(DALFRegistration.AddCommand(TaxDeclarations.TableName, "SCTReservedCommand.CreateUserHistoryTriggerInsert"));
                    r.Check(DALFExec.ExecuteCmd("SCTReservedCommand.CreateUserHistoryTriggerInsert", TaxDeclarations));

                    r.Check(DALFRegistration.AddCommand(TaxDeclarations.TableName, "SCTReservedCommand.CreateUserHistoryTriggerUpdate"));
                    r.Check(DALFExec.ExecuteCmd("SCTReservedCommand.CreateUserHistoryTriggerUpdate", TaxDeclarations));
                    
                    // For the JPK table this branch creates only the update trigger.
                    r.Check(DALFRegistration.AddCommand(JpkTable.TableName, "SCTReservedCommand.CreateUserHistoryTriggerUpdate"));
                    r.Check(DALFExec.ExecuteCmd("SCTReservedCommand.CreateUserHistoryTriggerUpdate", JpkTable));
                }
                // The delete triggers are created for both tables.
                if (installationSwitch.HasFlag(HistoryTriggerInstallationSwitch.Delete))
                {
                    r.Check(DALFRegistration.AddCommand(TaxDeclarations.TableName, "SCTReservedCommand.CreateUserHistoryTriggerDelete"));
                    r.Check(DALFExec.ExecuteCmd("SCTReservedCommand.CreateUserHistoryTriggerDelete", TaxDeclarations));
                    
                    r.Check(DALFRegistration.AddCommand(JpkTable.TableName, "SCTReservedCommand.CreateUserHistoryTriggerDelete"));
                    r.Check(DALFExec.ExecuteCmd("SCTReservedCommand.CreateUserHistoryTriggerDelete", JpkTable));
                }
            }
            catch (Exception ex)
            {
                r.Add(ex);
            }

            return r;
        }

        /// <summary>
        /// Creates three element kinds with fixed O365 ids, owned by the Sage50c code. Shortcut and
        /// name carry the same text; UninstallSage50CElementKinds removes them by that owner.
        /// </summary>
        private IResult InstallSage50CElementKinds()
        {
            CResult result = new CResult(Resource.InstallSage50CElementKinds);

            try
            {
                IElementKind ek;
                // The same ek variable is refilled by NewElementKind before each of the three
                // kinds is set up.
                result.CheckAndVerify(FElementKind.NewElementKind(out ek));
                ek.Id = new CIdentifier(O365SynchroStatus);
                ek.Shortcut = "Status synchronizacji z Office 365";
                ek.Name = "Status synchronizacji z Office 365";
                ek.Owner = Sage50c;
                result.CheckAndVerify(FElementKind.SaveElementKind(ek));

                result.CheckAndVerify(FElementKind.NewElementKind(out ek));
                ek.Id = new CIdentifier(O365Authorization);
                ek.Shortcut = "Informacja o autoryzacji z Office 365";
                ek.Name = "Informacja o autoryzacji z Office 365";
                ek.Owner = Sage50c;
                result.CheckAndVerify(FElementKind.SaveElementKind(ek));

                result.CheckAndVerify(FElementKind.NewElementKind(out ek));
                ek.Id = new CIdentifier(O365BackupStatus);
                ek.Shortcut = "Info o ostatnio wysłanym backupie do Office 365";
                ek.Name = "Info o ostatnio wysłanym backupie do Office 365";
                ek.Owner = Sage50c;
                result.CheckAndVerify(FElementKind.SaveElementKind(ek));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }
        

        /// <summary>
        /// Runs the base install, then the module steps in a fixed order. The access right comes
        /// first; the rights definitions must come before InstallRoles, which finds operations by
        /// code; InstallRoles must come before InstallNewUserRights4Role, which finds the chief
        /// accountant role.
        /// </summary>
        protected override IResult InstallModule(IModuleInstallParams args)
        {
            // The base result is wrapped; its failure does not stop the steps below.
            CResult result = new CResult(base.InstallModule(args));

            try
            {
                // Each step reports into the result and the next one runs regardless of earlier
                // errors.
                result.Check(InstallPermissionToModuleFKF());
                result.Check(InstallFKFUserRights());
                result.Check(InstallRoles());
                result.Check(InstallNewUserRights4Role());
                result.Check(InstallDefClasifications());
                result.Check(InstallClasificationsViews());
                result.Check(InstallSage50CElementKinds());
                // Both history trigger sets are created, since the default switch carries both
                // flags.
                result.Check(InstallHistoryTriggers());
            }
            catch (Exception exp)
            {
                result.Add(exp);
            }

            return result;
        }

        /// <summary>
        /// Removes what InstallModule created, but only when the target version's code equals this
        /// module's code.
        /// </summary>
        protected override IResult UninstallModule(IModuleInstallParams args)
        {
            CResult result = CResult.New("Odinstalowanie modułu Finanse i Księgowość");
            
            try
            {
                // jeżeli działamy "na module FKF czyli nie na podmodule FKF
                if (args.TargetVersion.Code.Equals(ModuleCode))
                {
                    // Removal order: classifications, role operations, roles, rights, module
                    // access right, and last the element kinds owned by the Sage50c code.
                    result.AddAndVerify(UninstallDefClasifications());
                    result.AddAndVerify(UninstallNewUserRights4Role());
                    result.AddAndVerify(UninstallRoles());
                    result.AddAndVerify(UninstallFKFUserRights());
                    result.AddAndVerify(UninstallPermissionToModuleFKF());

                    // The element kinds step uses CheckAndVerify instead of AddAndVerify.
                    result.CheckAndVerify(UninstallSage50CElementKinds());
                }
            }
            catch (Exception exp)
            {
                result.Add(exp);
            }
            return result;
        }

        /// <summary>
        /// Removes the two account plan classifications, then the account plan classification
        /// definition.
        /// </summary>
        private IResult UninstallDefClasifications()
        {
            CResult result = CResult.New("Odinstalowanie definicji klasyfikacji FKF");
            
            try
            {
                List<Guid> guids = new List<Guid>
                { 
                    AccountPlanElementsClassificationGuid,
                    AccountPlanClassificationGuid 
                };

                IList<IIdentifier> clasifs;

                // Classifications are looked up by guid and removed only when at least one was
                // found.
                result.AddAndVerify(FClasifications.GetClasificationsIdsByGuids(guids, out clasifs));
                if (clasifs != null && clasifs.Count > 0)
                {
                    result.AddAndVerify(FClasifications.RemoveClasifications(clasifs));
                }
                
                IList<IIdentifier> ids;

                // The definition is removed after the classifications that use it; true is passed
                // to RemoveClasificationsDefinitions.
                result.AddAndVerify(FClasifications.GetClasificationsDefsIdsByGuids(
                    new List<Guid>() { FMpk.PlanKontClasificationDefGuid }, 
                    out ids));

                if (ids.Count > 0)
                    result.AddAndVerify(FClasifications.RemoveClasificationsDefinitions(ids, true));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Mirror of InstallNewUserRights4Role: removes the same operations from the chief
        /// accountant role.
        /// </summary>
        private IResult UninstallNewUserRights4Role()
        {
            CResult result = CResult.New(Resource.UninstallNewPerrmission4Roles);

            try
            {
                // Must list the same twelve operations as InstallNewUserRights4Role.
                List<IIdentifier> operGuidId = new List<IIdentifier>()
                {
                    new CIdentifier(FContractors.OperationsGuids.Access),
                    new CIdentifier(FContractors.OperationsGuids.View),
                    new CIdentifier(FContractors.OperationsGuids.Remove),
                    new CIdentifier(FContractors.OperationsGuids.EditIdentify),
                    new CIdentifier(FContractors.OperationsGuids.Edit),
                    new CIdentifier(FContractors.OperationsGuids.Activity),
                    
                    // prawa do modułu HR
                    new CIdentifier(FEmployees.OperationsGuids.Access),
                    new CIdentifier(FEmployees.OperationsGuids.Activity),

                    new CIdentifier(FPersons.OperationsGuids.Access),
                    new CIdentifier(FDicts.OperationsGuids.AddDict),

                    // prawa z podmodułu HR
                    new CIdentifier(FEmployees.OperationsGuids.SecurePD),
                    new CIdentifier(FCompany.DataChangeOperationGuid)
                };

                List<IOperation> operations;

                result.AddAndVerify(FEKOperations.GetOperations(operGuidId, out operations));

                IEnumerable<IIdentifier> operIds = operations.Select(o => o.Id);

                ICollection<IIdentifier> rolesIds;
                result.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(GLOWNY_KSIEGOWY_GUID) }, out rolesIds));

                IIdentifier roleId = rolesIds.FirstOrDefault();

                // Uses the first role found with the chief accountant guid.
                result.Check(FRoles.RemoveOperFromRole(roleId, operIds.ToList()));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Removes the roles found by the chief accountant guid; roles created with random guids
        /// are not found by this lookup.
        /// </summary>
        private IResult UninstallRoles()
        {
            CResult result = CResult.New(Resource.UninstallRoles);
            try
            {
                ICollection<IIdentifier> ids;
                result.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid> { new Guid(GLOWNY_KSIEGOWY_GUID) }, out ids));

                result.AddAndVerify(FRoles.RemoveRoles(ids));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        private IResult UninstallFKFUserRights()
        {
            CResult result = CResult.New(Resource.UninstallFKFUserRights);
            try
            {
                DREnumerable<CElementKind> eks;

                // Every element kind owned by MODULE_CODE is processed, which covers the groups
                // created through FOPermissions.Install with that module code.
                result.AddAndVerify(FElementKind.GetElementKindsByOwner(new List<string>() { MODULE_CODE }, out eks));

                // For each kind, its operations are deleted first and then the kind itself.
                foreach (CElementKind ek in eks.ToList<CElementKind>())
                {
                    List<IIdentifier> opIds;
                    result.AddAndVerify(FEKOperations.GetAllOperationsForElementKind(ek.Id, out opIds));

                    // DeleteOperation is called only when the kind has operations.
                    if(opIds.Count > 0)
                        result.AddAndVerify(FEKOperations.DeleteOperation(opIds, ek.Id));

                    result.AddAndVerify(FElementKind.RemoveElementKind(ek.Id));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            
            return result;
        }

        /// <summary>
        /// Deletes the module access right by its fixed guid, if it exists, from its own element
        /// kind.
        /// </summary>
        private IResult UninstallPermissionToModuleFKF()
        {
            CResult result = new CResult(Resource.UninstallPermissionToModuleFKF);

            try
            {
                IOperation op;
                result.AddAndVerify(FEKOperations.GetOperation(new CIdentifier(MODULE_RIGHT_GUID), out op));
                if (op != null)
                    result.AddAndVerify(FEKOperations.DeleteOperation(new List<IIdentifier>() { op.Id }, op.ElementKindId));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Deletes every element of each element kind owned by "50c", then the kind itself. The
        /// literal must match the Sage50c field used when the kinds were created.
        /// </summary>
        private IResult UninstallSage50CElementKinds()
        {
            CResult result = new CResult(Resource.UninstallSage50CElementKinds);

            try
            {
                DREnumerable<CElementKind> eks;

                result.AddAndVerify(FElementKind.GetElementKindsByOwner(new List<string>() { "50c" }, out eks));

                foreach (CElementKind ek in eks.ToList<CElementKind>())
                {
                    DREnumerable<CElement> els;
                    result.AddAndVerify(FElements.GetElements(ek.Id, out els));

                    // Elements are removed before their kind.
                    foreach (CElement el in els.ToList<CElement>())
                        result.AddAndVerify(FElements.DeleteElement(el));

                    result.AddAndVerify(FElementKind.RemoveElementKind(ek.Id));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Applies version-specific changes after the base upgrade. Each block runs only when
        /// UpgradingModuleToVersion reports that the upgrade passes that version, and the blocks
        /// run in ascending version order.
        /// </summary>
        protected override IResult UpgradeModule(IModuleUpgradeParams args)
        {
            CResult result = new CResult(base.UpgradeModule(args));

            try
            {
                // 16.0 adds document and budget operations and applies or records the 2016 SQL
                // patches.
                if (args.UpgradingModuleToVersion(new Version(16, 0)))
                {
                    IOperation fkfOperacjaDokupWyborZapisowDokumentuwBuforze;
                    result.Check(FEKOperations.GetOperation("DOK_WYB", out fkfOperacjaDokupWyborZapisowDokumentuwBuforze));
                    // result.Error accumulates over the whole upgrade, so an error in an earlier
                    // step also prevents this operation from being created.
                    if (!result.Error && fkfOperacjaDokupWyborZapisowDokumentuwBuforze == null)
                    {
                        result.Check(FEKOperations.NewOperation(out fkfOperacjaDokupWyborZapisowDokumentuwBuforze));
                        fkfOperacjaDokupWyborZapisowDokumentuwBuforze.Shortcut = "DOK_WYB";

                        fkfOperacjaDokupWyborZapisowDokumentuwBuforze.Id.GuidId = Guid.NewGuid();
                        fkfOperacjaDokupWyborZapisowDokumentuwBuforze.Name = "Wymiarowanie dokumentów w buforze";
                        fkfOperacjaDokupWyborZapisowDokumentuwBuforze.Description = "Umożliwia nadawanie lub modyfikację wartości wymiarów dla dokumentów w buforze";
                        
                        
                        IElementKind moduleFkfDokumentyElementKind = null;
                        // The new operation is put under the element kind with shortcut "DOK".
                        result.Check(FElementKind.GetElementKindByShortcut("DOK", out moduleFkfDokumentyElementKind));
                        fkfOperacjaDokupWyborZapisowDokumentuwBuforze.ElementKindId = moduleFkfDokumentyElementKind.Id;
                        
                        result.Check(FEKOperations.SaveOperation(fkfOperacjaDokupWyborZapisowDokumentuwBuforze));
                    }

                    IOperation fkfOperacjaDokupWyborZapisowDokumentuzaksiegowanego;
                    result.Check(FEKOperations.GetOperation("DOK_WYK", out fkfOperacjaDokupWyborZapisowDokumentuzaksiegowanego));
                    if (!result.Error && fkfOperacjaDokupWyborZapisowDokumentuzaksiegowanego == null)
                    {
                        result.Check(FEKOperations.NewOperation(out fkfOperacjaDokupWyborZapisowDokumentuzaksiegowanego));
                        fkfOperacjaDokupWyborZapisowDokumentuzaksiegowanego.Shortcut = "DOK_WYK";

                        fkfOperacjaDokupWyborZapisowDokumentuzaksiegowanego.Id.GuidId = Guid.NewGuid();
                        fkfOperacjaDokupWyborZapisowDokumentuzaksiegowanego.Name = "Wymiarowanie zaksięgowanych dokumentów";
                        fkfOperacjaDokupWyborZapisowDokumentuzaksiegowanego.Description = "Umożliwia nadawanie lub modyfikację wartości wymiarów dla zaksięgowanych dokumentów";

                        
                        IElementKind moduleFkfDokumentyElementKind = null;
                        result.Check(FElementKind.GetElementKindByShortcut("DOK", out moduleFkfDokumentyElementKind));
                        fkfOperacjaDokupWyborZapisowDokumentuzaksiegowanego.ElementKindId = moduleFkfDokumentyElementKind.Id;
                        
                        result.Check(FEKOperations.SaveOperation(fkfOperacjaDokupWyborZapisowDokumentuzaksiegowanego));
                    }

                    IOperation fkfOperacjaDokupExecuteWykonywaniewykresow;
                    // BUD_MOD is installed through FOPermissions.Install under the "Budżety
                    // finansowe" group, which has a fixed guid in OperationGuid.
                    result.Check(FEKOperations.GetOperation("BUD_MOD", out fkfOperacjaDokupExecuteWykonywaniewykresow));
                    if (!result.Error && fkfOperacjaDokupExecuteWykonywaniewykresow == null)
                    {
                        result.Check(FEKOperations.NewOperation(out fkfOperacjaDokupExecuteWykonywaniewykresow));
                        fkfOperacjaDokupExecuteWykonywaniewykresow.Shortcut = "BUD_MOD";

                        fkfOperacjaDokupExecuteWykonywaniewykresow.Id.GuidId = Guid.NewGuid();
                        fkfOperacjaDokupExecuteWykonywaniewykresow.Name = "Zarządzanie budżetami";
                        fkfOperacjaDokupExecuteWykonywaniewykresow.Description = "Użytkownik może definiować, edytować i usuwać budżety oraz wprowadzać plany budżetowe";

                        List<IOperation> opList = new List<IOperation>();
                        opList.Add(fkfOperacjaDokupExecuteWykonywaniewykresow);

                        result.Check(FOPermissions.Install(OperationGuid("Budżety finansowe"),
                            MODULE_CODE,
                            "Budżety finansowe",
                            opList));
                    }

                    // The version of the assembly holding the DAL plugin decides which 2016 patch
                    // applies.
                    var CurrentLogicVer = typeof(FKFForteAdminMSSQLServerDALPlugin).Assembly.GetName().Version;

                    // Patch SQL comes from the Patches resources under the name taken from
                    // Resource; the ini update SQL is passed as empty here.
                    if (CurrentLogicVer == new Version(Resource.ResourceManager.GetString("PATCH2016a_version")) && !result.Error)
                    {
                        string patchSqlResource = Patches.ResourceManager.GetString(Resource.ResourceManager.GetString("PATCH2016a_resource"), CultureInfo.CurrentCulture);

                        result.CheckAndVerify(InstallFKFPatch(Resource.ResourceManager.GetString("PATCH2016a_name"), Resource.ResourceManager.GetString("PATCH2016a_firmaversion"), patchSqlResource,""));
                    }
                    else if (CurrentLogicVer == (new Version(Resource.ResourceManager.GetString("PATCH2016b_version"))) && !result.Error)
                    {
                        string patchSqlResource = Patches.ResourceManager.GetString(Resource.ResourceManager.GetString("PATCH2016b_resource"), CultureInfo.CurrentCulture);

                        result.CheckAndVerify(InstallFKFPatch(Resource.ResourceManager.GetString("PATCH2016b_name"), Resource.ResourceManager.GetString("PATCH2016b_firmaversion"), patchSqlResource,""));
                    }
                    else
                    {
                        // When the plugin version matches neither patch, an empty 2016b record is
                        // filled with the 2016b firm version without running any SQL, so the user
                        // logon handler will not offer that patch later.
                        string err = Resource.ResourceManager.GetString("PATCH2016b_name");
                        string napis = null;
                        if (!GetPatchRecValue(err, out napis).Error && string.IsNullOrEmpty(napis))
                        {
                            string firmaVer = Resource.ResourceManager.GetString("PATCH2016b_firmaversion");
                            string sekcja = Resource.ResourceManager.GetString("IniSection_FKF_UPDATE_PACKAGE");
                            result.CheckAndVerify(InsertProfileString(PATCH_FIRMA_PLIK, sekcja, err, firmaVer));
                        }

                    }
                }

                // 16.10 adds the JPK export operation under the element kind with shortcut "INN".
                if (args.UpgradingModuleToVersion(new Version(16, 10)))
                {
                    IOperation fkfOperacjaInneEksportZapisuDanychDoPlikuJednolitegoKontrolnego;
                    result.Check(FEKOperations.GetOperation("INN_JPK", out fkfOperacjaInneEksportZapisuDanychDoPlikuJednolitegoKontrolnego));
                    if (!result.Error && fkfOperacjaInneEksportZapisuDanychDoPlikuJednolitegoKontrolnego == null)
                    {
                        result.Check(FEKOperations.NewOperation(out fkfOperacjaInneEksportZapisuDanychDoPlikuJednolitegoKontrolnego));
                        fkfOperacjaInneEksportZapisuDanychDoPlikuJednolitegoKontrolnego.Shortcut = "INN_JPK";

                        fkfOperacjaInneEksportZapisuDanychDoPlikuJednolitegoKontrolnego.Id.GuidId = Guid.NewGuid();
                        fkfOperacjaInneEksportZapisuDanychDoPlikuJednolitegoKontrolnego.Name = "Eksport danych do Jednolitego Pliku Kontrolnego";
                        fkfOperacjaInneEksportZapisuDanychDoPlikuJednolitegoKontrolnego.Description = "Umożliwia eksport danych do Jednolitego Pliku Kontrolnego";

                        IElementKind ekInne = null;
                        result.Check(FElementKind.GetElementKindByShortcut("INN", out ekInne));
                        fkfOperacjaInneEksportZapisuDanychDoPlikuJednolitegoKontrolnego.ElementKindId = ekInne.Id;

                        result.Check(FEKOperations.SaveOperation(fkfOperacjaInneEksportZapisuDanychDoPlikuJednolitegoKontrolnego));
                    }
                }

                // 18.10 creates the three O365 element kinds.
                if (args.UpgradingModuleToVersion(new Version(18, 10)))
                {
                    result.Check(InstallSage50CElementKinds());
                }

                // 19.0 adds DOK_ZNE under "DOK", reusing the variable name of the 16.0 block.
                if (args.UpgradingModuleToVersion(new Version(19, 0)))
                {
                    IOperation fkfOperacjaDokupWyborZapisowDokumentuwBuforze;
                    result.Check(FEKOperations.GetOperation("DOK_ZNE", out fkfOperacjaDokupWyborZapisowDokumentuwBuforze));
                    if (!result.Error && fkfOperacjaDokupWyborZapisowDokumentuwBuforze == null)
                    {
                        result.Check(FEKOperations.NewOperation(out fkfOperacjaDokupWyborZapisowDokumentuwBuforze));
                        fkfOperacjaDokupWyborZapisowDokumentuwBuforze.Shortcut = "DOK_ZNE";

                        fkfOperacjaDokupWyborZapisowDokumentuwBuforze.Id.GuidId = Guid.NewGuid();
                        fkfOperacjaDokupWyborZapisowDokumentuwBuforze.Name = "Zmiana numerów ewidencyjnych w zaksięgowanych dokumentach";
                        fkfOperacjaDokupWyborZapisowDokumentuwBuforze.Description = "Umożliwia zmianę numerów ewidencyjnych w zaksięgowanych dokumentach";

                        IElementKind moduleFkfDokumentyElementKind = null;
                        result.Check(FElementKind.GetElementKindByShortcut("DOK", out moduleFkfDokumentyElementKind));
                        fkfOperacjaDokupWyborZapisowDokumentuwBuforze.ElementKindId = moduleFkfDokumentyElementKind.Id;

                        result.Check(FEKOperations.SaveOperation(fkfOperacjaDokupWyborZapisowDokumentuwBuforze));
                    }
                }

                // 19.20 collects the missing Connect operations, installs them under the "CONNECT"
                // group and adds them to both accountant roles.
                if (args.UpgradingModuleToVersion(new Version(19, 20)))
                {
                    // Only operations missing from the database are collected; when both already
                    // exist the list is empty and the calls below receive an empty list.
                    List<IOperation> newOpers = new List<IOperation>();

                    IOperation op;
                    result.Check(FEKOperations.GetOperation("CONNECT_CONFIG", out op));
                    if (!result.Error && op == null)
                    {
                        result.Check(FEKOperations.NewOperation(out op));
                        op.Shortcut = "CONNECT_CONFIG";

                        op.Id.GuidId = Guid.NewGuid();
                        op.Name = "Konfiguracja ustawień dla Connect";
                        op.Description = "Umożliwia zmianę konfiguracji ustawień dla Connect";

                        newOpers.Add(op);
                    }
                    result.Check(FEKOperations.GetOperation("CONNECT_DOWNLOAD", out op));
                    if (!result.Error && op == null)
                    {
                        result.Check(FEKOperations.NewOperation(out op));
                        op.Shortcut = "CONNECT_DOWNLOAD";

                        op.Id.GuidId = Guid.NewGuid();
                        op.Name = "Pobieranie danych przez Connect";
                        op.Description = "Umożliwia pobieranie danych przez Connect";

                        newOpers.Add(op);
                    }

                    // The group guid comes from OperationGuid("CONNECT"), but the group name
                    // passed is "Connect".
                    result.Check(FOPermissions.Install(OperationGuid("CONNECT"),
                        MODULE_CODE,
                        "Connect",
                        newOpers));

                    IRole role = null;
                    // Each role is added to only when GetRoleData returned it.
                    result.AddAndVerify(FRoles.GetRoleData(new CIdentifier(new Guid(GLOWNY_KSIEGOWY_GUID)), out role));
                    if (role != null)
                    {
                        result.Check(FRoles.AddOperToRole(role.Id, new List<IIdentifier>(newOpers.Select(o => o.Id).ToArray())));
                    }

                    // The role variable is reused for the second role with full head accountant
                    // permissions.
                    result.AddAndVerify(FRoles.GetRoleData(new CIdentifier(new Guid(HeadAccountantFullPermissionsGUID)), out role));
                    if (role != null)
                    {
                        result.Check(FRoles.AddOperToRole(role.Id, new List<IIdentifier>(newOpers.Select(o => o.Id).ToArray())));
                    }
                }
                
                // 20.0 follows the 19.20 pattern for the chart operations KGW_EXEC and KGW_MANAGE
                // under the "Arkusze Analityczne" group.
                if (args.UpgradingModuleToVersion(new Version(20, 0)))
                {
                    List<IOperation> newOpers = new List<IOperation>();

                    IOperation op;
                    result.Check(FEKOperations.GetOperation("KGW_EXEC", out op));
                    if (!result.Error && op == null)
                    {
                        result.Check(FEKOperations.NewOperation(out op));
                        op.Shortcut = "KGW_EXEC";

                        op.Id.GuidId = Guid.NewGuid();
                        op.Name = "Wykonanie wykresów";
                        op.Description = "Umożliwia wykonanie wykresów";

                        newOpers.Add(op);
                    }
                    result.Check(FEKOperations.GetOperation("KGW_MANAGE", out op));
                    if (!result.Error && op == null)
                    {
                        result.Check(FEKOperations.NewOperation(out op));
                        op.Shortcut = "KGW_MANAGE";

                        op.Id.GuidId = Guid.NewGuid();
                        op.Name = "Zarządzanie wykresami";
                        op.Description = "Umożliwia zarządzanie wykresami";

                        newOpers.Add(op);
                    }

                    result.Check(FOPermissions.Install(OperationGuid("Arkusze Analityczne"),
                        MODULE_CODE,
                        "Arkusze Analityczne",
                        newOpers));

                    IRole role = null;
                    result.AddAndVerify(FRoles.GetRoleData(new CIdentifier(new Guid(GLOWNY_KSIEGOWY_GUID)), out role));
                    if (role != null)
                    {
                        result.Check(FRoles.AddOperToRole(role.Id, new List<IIdentifier>(newOpers.Select(o => o.Id).ToArray())));
                    }

                    result.AddAndVerify(FRoles.GetRoleData(new CIdentifier(new Guid(HeadAccountantFullPermissionsGUID)), out role));
                    if (role != null)
                    {
                        result.Check(FRoles.AddOperToRole(role.Id, new List<IIdentifier>(newOpers.Select(o => o.Id).ToArray())));
                    }
                }

                // 21.0 adds the JPK document number change operation to the "JPK" group and to
                // both roles.
                if (args.UpgradingModuleToVersion(new Version(21, 0)))
                {
                    List<IOperation> newOpers = new List<IOperation>();

                    IOperation op;
                    result.Check(FEKOperations.GetOperation("JPK_V7_NR_DOK", out op));
                    if (!result.Error && op == null)
                    {
                        result.Check(FEKOperations.NewOperation(out op));
                        op.Shortcut = "JPK_V7_NR_DOK";

                        op.Id.GuidId = Guid.NewGuid();
                        op.Name = "Zmiana numeru dokumentu w zaksięgowanym dokumencie";
                        op.Description = "Umożliwia edycję numeru dokumentu w zaksięgowanym dokumencie";

                        newOpers.Add(op);
                    }

                    result.Check(FOPermissions.Install(OperationGuid("JPK"),
                        MODULE_CODE,
                        "JPK",
                        newOpers));

                    IRole role = null;
                    result.AddAndVerify(FRoles.GetRoleData(new CIdentifier(new Guid(GLOWNY_KSIEGOWY_GUID)), out role));
                    if (role != null)
                    {
                        result.Check(FRoles.AddOperToRole(role.Id, new List<IIdentifier>(newOpers.Select(o => o.Id).ToArray())));
                    }

                    result.AddAndVerify(FRoles.GetRoleData(new CIdentifier(new Guid(HeadAccountantFullPermissionsGUID)), out role));
                    if (role != null)
                    {
                        result.Check(FRoles.AddOperToRole(role.Id, new List<IIdentifier>(newOpers.Select(o => o.Id).ToArray())));
                    }
                }
                // 21.30 adds REJ_KRJ to the "REJ" group and both roles, then grants the new
                // operations to the current user.
                if (args.UpgradingModuleToVersion(new Version(21, 30)))
                {
                    List<IOperation> newOpers = new List<IOperation>();

                    IOperation op;
                    result.Check(FEKOperations.GetOperation("REJ_KRJ", out op));
                    if (!result.Error && op == null)
                    {
                        result.Check(FEKOperations.NewOperation(out op));
                        op.Shortcut = "REJ_KRJ";

                        op.Id.GuidId = Guid.NewGuid();
                        op.Name = "Nadawanie i zmiana kodu kraju w rejestrach VAT";
                        op.Description = "Umożliwia oznaczenie rejestrów VAT kodem kraju";

                        newOpers.Add(op);
                    }

                    result.Check(FOPermissions.Install(OperationGuid("REJ"),
                        MODULE_CODE,
                        "REJ",
                        newOpers));

                    IRole role = null;
                    // This block reads the roles with Check rather than AddAndVerify.
                    result.Check(FRoles.GetRoleData(new CIdentifier(new Guid(GLOWNY_KSIEGOWY_GUID)), out role));
                    if (role != null)
                    {
                        result.Check(FRoles.AddOperToRole(role.Id, new List<IIdentifier>(newOpers.Select(o => o.Id).ToArray())));
                    }

                    result.Check(FRoles.GetRoleData(new CIdentifier(new Guid(HeadAccountantFullPermissionsGUID)), out role));
                    if (role != null)
                    {
                        result.Check(FRoles.AddOperToRole(role.Id, new List<IIdentifier>(newOpers.Select(o => o.Id).ToArray())));
                    }

                    IIdentifier currentUser;
                    // The user running the upgrade also gets the new operations directly.
                    result.Check(FLoginService.GetCurrentUserId(out currentUser));
                    result.Check(FOPermissions.GrantAccess(currentUser, newOpers, true));
                }
                // 22.0 adds two existing RDF operations to the head accountant role only where
                // they are not in the role yet.
                if (args.UpgradingModuleToVersion(new Version(22, 0)))
                {
                    var newOpers = new List<IOperation>();
                    IOperation op;
                    // These operations are not created here; only those found are collected.
                    result.Check(FEKOperations.GetOperation(PermissionData.RDF_Permission_JpkAccess, out op));
                    if (!result.Error && op != null)
                    {
                        newOpers.Add(op);
                    }
                    result.Check(FEKOperations.GetOperation(PermissionData.RDF_Permission_EDeclarationAccess, out op));
                    if (!result.Error && op != null)
                    {
                        newOpers.Add(op);
                    }

                    IRole head_role = null;
                    result.AddAndVerify(FRoles.GetRoleData(new CIdentifier(new Guid(HeadAccountantFullPermissionsGUID)), out head_role));
                    if (head_role != null)
                    {
                        bool ex;
                        foreach (var item in newOpers)
                        {
                            // A failed membership check skips that operation; otherwise it is
                            // added only when OperInRole reported it absent.
                            var operInRole = result.Check(FRoles.OperInRole(head_role.Id, item.Id, out ex));
                            //skip if operation exists
                            if (operInRole.Error) continue;
                            if (!ex)
                                result.Check(FRoles.AddOperToRole(head_role.Id, new List<IIdentifier> { item.Id }));
                        }
                    }
                }
                // 22.20 adds the currency valuation operation to the "INN" group and both roles.
                if (args.UpgradingModuleToVersion(new Version(22, 20)))
                {
                    List<IOperation> newOpers = new List<IOperation>();

                    IOperation op;
                    result.Check(FEKOperations.GetOperation("INN_WCW", out op));
                    if (!result.Error && op == null)
                    {
                        result.Check(FEKOperations.NewOperation(out op));
                        op.Shortcut = "INN_WCW";

                        op.Id.GuidId = Guid.NewGuid();
                        op.Name = "Wykonywanie wyceny walut";
                        op.Description = "Umożliwia wykonanie wyceny walut";

                        newOpers.Add(op);
                    }

                    result.Check(FOPermissions.Install(OperationGuid("INN"),
                        MODULE_CODE,
                        "INN",
                        newOpers));

                    IRole role = null;
                    result.Check(FRoles.GetRoleData(new CIdentifier(new Guid(GLOWNY_KSIEGOWY_GUID)), out role));
                    if (role != null)
                    {
                        result.Check(FRoles.AddOperToRole(role.Id, new List<IIdentifier>(newOpers.Select(o => o.Id).ToArray())));
                    }

                    result.Check(FRoles.GetRoleData(new CIdentifier(new Guid(HeadAccountantFullPermissionsGUID)), out role));
                    if (role != null)
                    {
                        result.Check(FRoles.AddOperToRole(role.Id, new List<IIdentifier>(newOpers.Select(o => o.Id).ToArray())));
                    }
                }
                // 23.0 stores the status requests again; the returned result is not merged into
                // the upgrade result.
                if (args.UpgradingModuleToVersion(new Version(23, 0)))
                {
                    InstallClasificationsViews();
                }
                // 23.10 creates DOK_REL, if missing, under "DOK", adds it to the role with the
                // fixed consultant guid and grants it to the current user; the status requests are
                // stored again in any case.
                if (args.UpgradingModuleToVersion(new Version(23, 10)))
                {
                    IOperation op;
                    result.Check(FEKOperations.GetOperation("DOK_REL", out op));
                    if (!result.Error && op == null)
                    {
                        result.Check(FEKOperations.NewOperation(out op));
                        op.Shortcut = "DOK_REL";

                        op.Id.GuidId = Guid.NewGuid();
                        op.Name = "Definiowanie ogólnodostępnych typów dokumentów";
                        op.Description = "Umożliwia dodanie nowej definicji dokumentu lub modyfikację istniejących definicji. Definicje dokumentów są dostępne dla wszystkich użytkowników";

                        IElementKind ekInne = null;
                        result.Check(FElementKind.GetElementKindByShortcut("DOK", out ekInne));
                        op.ElementKindId = ekInne.Id;

                        result.Check(FEKOperations.SaveOperation(op));
                        
                        DSEffPermissions.RolesRow consultantRole;
                        
                        // Reads the consultant role as a typed row by its fixed guid.
                        result.CheckAndVerify(FRoles.GetRoleData(new Guid("{D9CFF16D-1C08-43FC-A75C-584EC19AF3F3}"), out consultantRole));
                        
                        if (consultantRole != null)
                        {
                            // The role identifier is built from the row's numeric id and guid.
                            result.CheckAndVerify(FRoles.AddOperToRole(new CIdentifier(consultantRole.Id, consultantRole.GUID),new List<IIdentifier>()
                            {
                                op.Id
                            }));
                        }
                        
                        IIdentifier currentUser;
                        result.Check(FLoginService.GetCurrentUserId(out currentUser));
                        result.Check(FOPermissions.GrantAccess(currentUser, new List<IOperation> { op }, true));
                    }
                    InstallClasificationsViews();
                }
                // 23.20 adds only the insert and update history triggers.
                if (args.UpgradingModuleToVersion(new Version(23, 20))) 
                {
                    result.Check(InstallHistoryTriggers(HistoryTriggerInstallationSwitch.InsertUpdate));
                }
                // 24.10 stores the status requests again and adds only the delete triggers.
                if (args.UpgradingModuleToVersion(new Version(24, 10))) 
                {
                    InstallClasificationsViews();
                    result.Check(InstallHistoryTriggers(HistoryTriggerInstallationSwitch.Delete));
                }
                // From 25.0 to 26.0 each version only stores the status requests again.
                if (args.UpgradingModuleToVersion(new Version(25, 0)))
                {
                    InstallClasificationsViews();
                }
                if (args.UpgradingModuleToVersion(new Version(25, 10)))
                {
                    InstallClasificationsViews();
                }
                if (args.UpgradingModuleToVersion(new Version(25, 20)))
                {
                    InstallClasificationsViews();
                }
                if (args.UpgradingModuleToVersion(new Version(26, 0)))
                {
                    InstallClasificationsViews();
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Looks up this module's entry in the modules being upgraded; whether the entry is found
        /// or not, the same empty result is returned, and exceptions are collected into it.
        /// </summary>
        IResult FCompany_StartingDBAndCompanyUpgrade(object sender, StartingDBAndCompanyUpgradeEventArgs args)
        {
            var result = new CResult("FCompany_StartingDBAndCompanyUpgrade");

            try
            {
                IModuleDataBaseVersion fkVer;

                if (!args.ModulesToUpgrade.TryGetValue(ModuleCode, out fkVer) || fkVer == null)
                    return result;
            }
            catch (Exception e)
            {
                result.Add(e);
            }

            return result;
        }

        // Parametry dla patcha
        public IResult GetPatchRecValue(string kluczParam, out string napis)
        {
            // Reads the profile entry named kluczParam in the FKF update package section under
            // PATCH_FIRMA_PLIK; an empty value means the patch has not been recorded.
            napis = "";

            var result = new CResult("Sprawdzenie zasobów patcha");
            // The section name comes from the IniSection_FKF_UPDATE_PACKAGE resource, the same one
            // used when patch records are written.
            string sekcja = Resource.ResourceManager.GetString("IniSection_FKF_UPDATE_PACKAGE");
            result.CheckAndVerify(GetProfileString(PATCH_FIRMA_PLIK, sekcja, kluczParam, out napis));
            return result;
        }
        /// <summary>
        /// Runs the stored command "Get_profile_string_FK" with file, section and key, and returns
        /// the first column of the first row; no row, null or an empty value all give "".
        /// </summary>
        public IResult GetProfileString(string plik, string sekcja, string klucz, out string napis)
        {
            napis = "";
            var result = new CResult("Pobranie klucza dla parametrów");
            // Explicit parameters are passed, so CreateParametersForColumns is turned off.
            var res = DALFExec.ExecuteCmd(
               new CDALRequest(
                    "Get_profile_string_FK",
                    new DataTable("SCTReservedAnyEntity"),
                    null, null, null,
                    new DALParameter[] { 
                                   new DALParameter("plik", DbType.String, plik, ParameterDirection.Input, false),
                                   new DALParameter("sekcja", DbType.String, sekcja, ParameterDirection.Input, false),
                                   new DALParameter("klucz", DbType.String, klucz, ParameterDirection.Input, false) 
                    }, ResultSetModifiers.None)
            { CreateParametersForColumns = false }
            );
            if (res.Error)
                SCTUtility.Verify(res);
            
            // The reader is disposed by the using block once the value is read.
            if (res.DataReader != null)
                using (DALDataReader reader = res.DataReader)
                {
                    if (reader.HasRows && reader.Read())
                    {
                        
                        // A non-string value in the first column also gives "", because the as
                        // cast yields null.
                        napis = string.IsNullOrEmpty(reader[0] as string) ? "" : reader[0]as string;
                    }
                }

            return result;
        }
        /// <summary>
        /// Writes a profile entry through the stored command "NonQuery_InsertProfileString_FK"; the
        /// DAL result is added to the returned result.
        /// </summary>
        public IResult InsertProfileString(string plik, string sekcja, string klucz, string napis)
        {
            var result = new CResult("Zapisanie wpisa dla parametrów");
            var res = DALFExec.ExecuteCmd(
               new CDALRequest(
                    "NonQuery_InsertProfileString_FK",
                    new DataTable("SCTReservedAnyEntity"),
                    null, null, null,
                    new DALParameter[] { 
                                   new DALParameter("plik", DbType.String, plik, ParameterDirection.Input, false),
                                   new DALParameter("sekcja", DbType.String, sekcja, ParameterDirection.Input, false),
                                   new DALParameter("klucz", DbType.String, klucz, ParameterDirection.Input, false),
                                    new DALParameter("napis", DbType.String, napis, ParameterDirection.Input, false)
                    }, ResultSetModifiers.None)
            { CreateParametersForColumns = false }
            );
            if (res.Error)
                SCTUtility.Verify(res);
            
            result.Add(res);

            return result;
        }

        /// <summary>
        /// Applies a patch only when its profile record reads back empty without error. With bAsk
        /// the user is asked first and told the outcome; failures are always shown in a message box
        /// listing the exception messages.
        /// </summary>
        private IResult CheckAndInstallPatch(bool bAsk, string patchName, string patchFirmVersion, string sqlResourcePatchName, string sqlIniFileResouceName)
        {
            CResult result = new CResult("Sprawdzenie wpisu i instalowanie : " + patchName);
            string napis;
            // A failed read is treated like an existing record: nothing is installed.
            if (!GetPatchRecValue(patchName, out napis).Error && string.IsNullOrEmpty(napis))
            {
                if (bAsk)
                {
                    // The prompt shows the patch name with the "Uaktualnienie " prefix removed.
                    string Wiadomosc = patchName.Replace("Uaktualnienie ","");
                    InteractionResult answer = UserInteraction.ShowMessage("Zainstalowano '"+Wiadomosc+"'. Czy przeprowadzić aktualizację bazy danych?", patchName, PossibleInteractions.YesNo);
                    // Any answer other than OK or Yes returns the still empty result, leaving the
                    // record empty, so the prompt appears again at the next logon.
                    if (answer != InteractionResult.OK && answer != InteractionResult.Yes) return result;
                }

                // The patch SQL comes from the Patches resources and the ini SQL from the Data
                // resources, each under the given resource name.
                string patchSqlResource = Patches.ResourceManager.GetString(sqlResourcePatchName, CultureInfo.CurrentCulture);
                string iniFileSqlResource = Data.ResourceManager.GetString(sqlIniFileResouceName, CultureInfo.CurrentCulture);
                result.CheckAndVerify(InstallFKFPatch(patchName, patchFirmVersion, patchSqlResource, iniFileSqlResource));
                if (!result.Error)
                {
                    if (bAsk)
                        UserInteraction.ShowMessage("'" + patchName + "' bazy danych wykonane poprawnie. W celu zakończenia aktualizacji należy zalogować się do bazy danych programem: Sage Lorvomex Finanse i Księgowość.", patchName, PossibleInteractions.OK);
                }
                else
                {
                    string err = "";
                    // Each exception message is followed by a newline in the error text.
                    foreach (Exception ex in result.Exceptions)
                        err = err + ex.Message + '\n';
                    MessageBox.Show("Instalacja nowych zasobów  do "+ patchName+" zakończona niepowodzeniem. Kod błędu:\n " + err, "Komunikat błędu", MessageBoxButtons.OK);
                }

            }
            return result;
        }

        /// <summary>
        /// Runs InstallFKFPatch with empty SQL for both the patch and the ini update.
        /// </summary>
        private IResult InstallFKFPatch(string patchName, string firmaVersion)
        {
            CResult result = new CResult("Instalowanie : " + patchName);
            result.Check(InstallFKFPatch(patchName, firmaVersion, "",""));
            return result;
        }

        /// <summary>
        /// Runs the patch SQL through the plugin, then writes the upgrade report, updates the firm
        /// version and records the patch under its name, so GetPatchRecValue no longer returns
        /// empty for it.
        /// </summary>
        private IResult InstallFKFPatch(string patchName, string firmaVersion, string resourcePatchSQL, string iniFileUpdateSQL)
        {
            CResult result = new CResult("Instalowanie : " + patchName);
            try
            {
                // The SQL is skipped while a database is being created; the steps below still run.
                if (Lorvomex.Common.DAL.DatabaseCreatingScope.Creating==false)
                    result.CheckAndVerify(((FKFForteAdminMSSQLServerDALPlugin)pluginRegistration.Instance).ExecuteSqlQuery(resourcePatchSQL));

                if (result.Success)
                {
                    // Both calls cast pluginRegistration.Instance to the SQL Server plugin created
                    // in CreatePluginInstance.
                    result.Add(((FKFForteAdminMSSQLServerDALPlugin)pluginRegistration.Instance).UpgradeRaport());

                    // Writes firmaVersion as the firm version; the string is passed as an Int32
                    // parameter value.
                    IDALResult res = DALFExec.ExecuteCmd(
                       new CDALRequest(
                            "NonQuery_UpdateInfofirmaWersja_FK",
                            new DataTable("SCTReservedAnyEntity"),
                            null, null, null,
                            new DALParameter[] { 
                                           new DALParameter("wersja", DbType.Int32,firmaVersion, ParameterDirection.Input, false)
                            }, ResultSetModifiers.None)
                    { CreateParametersForColumns = false }
                    );
                    result.Add(res);

                    // The record value is the firm version, e.g. a call with firmaVersion "100"
                    // makes the patch name read back "100".
                    result.CheckAndVerify(InsertProfileString(PATCH_FIRMA_PLIK, Resource.ResourceManager.GetString("IniSection_FKF_UPDATE_PACKAGE"), patchName, firmaVersion));
                }

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Returns a new one-element list of FK index settings on every read.
        /// </summary>
        public List<string> IndexesSettings
        {
            get { return new List<string>(){Resources.Indexes.IndexesSettings.FK_IndexesSettings}; }
        }
        /// <summary>
        /// Fixed ids of the three element kinds created by InstallSage50CElementKinds.
        /// </summary>
        static readonly Guid O365SynchroStatus = new Guid("8B154F9B-B5D3-43C2-9DB9-63CF1D51AEE3");
        static readonly Guid O365Authorization = new Guid("FA8AA592-BBA1-4FD2-816C-0194CBC84651");
        static readonly Guid O365BackupStatus = new Guid("76577A80-CDFF-4BF4-8C0B-119402BABA75");
        /// <summary>
        /// Owner code of those element kinds; UninstallSage50CElementKinds repeats it as the
        /// literal "50c".
        /// </summary>
        static readonly string Sage50c = "50c";

        [Flags]
        enum HistoryTriggerInstallationSwitch
        {
            /// <summary>
            /// Flag values for InstallHistoryTriggers; combined as 1 | 2 = 3 they select both
            /// trigger sets.
            /// </summary>
            InsertUpdate = 1,
            Delete = 2,
        }
    }
}
