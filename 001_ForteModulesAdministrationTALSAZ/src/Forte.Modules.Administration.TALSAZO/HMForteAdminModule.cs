/*
 * Installs, upgrades, uninstalls and licenses one administration module on top of a shared base
 * module, working through many static helper services for operations, roles, classifications,
 * dictionaries and configuration. The host drives it in stages: InternalPrepare defines
 * functionality operations and subscribes to the firm log-on, firm log-off and company-upgrade
 * events, and InternalUnprepare detaches those handlers before the base teardown runs.
 * InstallModule and UninstallModule each call the base first and then create or remove this
 * module's permissions, predefined roles, dictionaries, views and dimensions. UpgradeModule
 * applies version steps in ascending order. The firstRunUpgradeModule flag links successive
 * UpgradeModule calls so card index views are dropped once at the start of a chain and rebuilt
 * once at its end.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Configuration;
using Lorvomex.Common.Defs;
using Lorvomex.Common.DAL;
using DALFRegistration = Lorvomex.Common.DAL.DALFRegistration;
using Lorvomex.Common.Application;
using Lorvomex.Common.Subjects.Company;
using Lorvomex.Common.Users;
using Lorvomex.Common.StructTree;
using Lorvomex.Common.StructTree.Struct;
using Lorvomex.Common.Licencing;
using PrilaDex;
using PrilaDex.Functionality;

#endregion

namespace Forte.Modules.Administration.TALSAZO
{
    /// <summary>
    /// Module definition that also exposes index settings through IModuleIndexesSettings. Most
    /// behaviour comes from overriding base lifecycle hooks (prepare, install, uninstall, upgrade,
    /// entity registration) and from the event handlers attached in InternalPrepare. The class is
    /// sealed, so these overrides are the last word on each hook.
    /// </summary>
    public sealed class HMForteAdminModule :
	   Lorvomex.Modules.Administration.ForteAdminModule,
	   IModuleIndexesSettings
    {
	   /// <summary>
	   /// Parsed once, when the type is initialised, from a resource string. If that string is not
	   /// a valid GUID, the Guid constructor throws and the type cannot be used. The same
	   /// identifier is used for the licence registration and for the module-right operation that
	   /// CheckModuleRight creates and RemoveModuleRight deletes.
	   /// </summary>
	   public static readonly Guid ModuleRightGUID = new Guid(Forte.Modules.Administration.TALSAZO.Resource.ModuleRightGUID);

        #region Constants
        /// <summary>
        /// Instance state shared across successive UpgradeModule calls. It is true before the first
        /// step of an upgrade chain, so that step removes card index views. UpgradeModule sets it
        /// to false after each step and back to true after the step that reaches the latest
        /// version, which makes the next chain start clean.
        /// </summary>
        private bool firstRunUpgradeModule = true;
        private const string MI_TALSAZO_RAPS = "TALSAZO_RAPS";
        private const string MI_TALSAZO_DIM_CLASS_INSTALL = "TALSAZO_DIM_CLASS_INSTALL";
        private const string MI_TALSAZO_DIM_CLASS_USING = "TALSAZO_DIM_CLASS_USING";
        /// <summary>
        /// The four role GUIDs are fixed so that InstallRoles can give each predefined role a known
        /// identity and UninstallRoles can find the same roles again with GetRolesIdsByGuids.
        /// </summary>
        private const string StorehouseLimitedPermissionsGUID = "{558BDD70-C974-41EE-A31B-5E17D2450A44}";
        private const string LogisticsLimitedKasaPermissionsGUID = "{CC47A366-81A4-4B75-B843-2651A83F859A}";
        private const string BankClerkLimitedPermissionsGUID = "{B3E27AEC-8DD5-497E-9125-05BD014526A0}";
        private const string BankClerkFullPermissionsGUID = "{8319ACA2-E3CA-440C-8F51-8F0867BF80B4}";
        private const string MODULE_GUID = "{533C9636-4DAE-46a9-B643-3CA2545138C6}";
        /// <summary>
        /// Serves as the module code for ModuleCode, as the licence name prefix, and as the prefix
        /// of every operation code. Concatenating it with an int gives plain decimal text:
        /// MODULE_CODE + 2359 yields "TALSAZO2359", and that string form is the one
        /// FEKOperations.GetOperation receives.
        /// </summary>
        private const string MODULE_CODE = "TALSAZO";
        private const string FORTE_MODULE_NAME = "Handel";
        #endregion Constants

        public HMForteAdminModule()
		    : base()
        { }

        /// <summary>
        /// Set by CreatePluginInstance. It stays null until the base class asks for a plugin, and
        /// it points to the same object that was handed back through the out parameter.
        /// </summary>
        internal TALSAZOForteAdminMSSQLServerDALPlugin talsazoDalPlugin;

        #region Configuration
        protected override string ModuleGuid()
        {
            return MODULE_GUID;
        }

        protected override string ModuleName()
        {
            return Resource.ModuleName;
        }

        protected override string ModuleDesc()
        {
            return Resource.ModuleDescription;
        }


        public override string ModuleCode
        {
            get { return MODULE_CODE; }
        }

        public override string ForteModuleName
        {
            get { return FORTE_MODULE_NAME; }
        }

        /// <summary>
        /// Creates the data-access plugin and stores it both in talsazoDalPlugin and in the out
        /// parameter. If construction throws, the exception is recorded in the result,
        /// pluginInstance stays null, and the field keeps whatever value it had before.
        /// </summary>
        protected override IResult CreatePluginInstance(out IDALPlugin pluginInstance)
        {
            IResult res = new CResult("CreatePluginInstance");
            pluginInstance = null;
            try
            {
                talsazoDalPlugin = new TALSAZOForteAdminMSSQLServerDALPlugin();
                pluginInstance = talsazoDalPlugin;
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }
        #endregion Configuration

        #region Register

        /// <summary>
        /// Runs the base preparation first and stops on failure, so none of this module's handlers
        /// are attached when the base cannot prepare. The handlers attached here are detached in
        /// InternalUnprepare.
        /// </summary>
        public override IResult InternalPrepare()
        {
            IResult result = new CResult(base.InternalPrepare());

            if (!result.Success)
                return result;

            try
            {
                // Functionality operations must be defined before any handler is subscribed. If
                // the definition reports an error, the method returns at once, so the log-on
                // handler never registers a licence when the operation set is missing.
                if (result.Check(_DefineFunctionalityOperations()).Error) return result;
                // Each subscription here has a matching unsubscription in InternalUnprepare. That
                // pairing keeps repeated prepare and unprepare cycles from attaching duplicate
                // handlers.
                FCompany.StartingDBAndCompanyUpgrade +=new ResultEventHandler<StartingDBAndCompanyUpgradeEventArgs>(FCompany_StartingDBAndCompanyUpgrade);
                FApplication.FirmLoggedOn += FApplication_FirmLoggedOn;
                FApplication.FirmLoggedOff += FApplication_FirmLoggedOff;
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }



        /// <summary>
        /// Unwinds in the reverse order of InternalPrepare: this module's handlers go first and the
        /// base unprepare runs last. If detaching a handler throws, the method returns early and
        /// the base unprepare is skipped for that call.
        /// </summary>
        public override IResult InternalUnprepare()
        {
            IResult result = new CResult("FKForteAdminModule.InternalUnprepare");
            try
            {
                FCompany.StartingDBAndCompanyUpgrade -= new ResultEventHandler<StartingDBAndCompanyUpgradeEventArgs>(FCompany_StartingDBAndCompanyUpgrade);
                FApplication.FirmLoggedOn -= FApplication_FirmLoggedOn;
                FApplication.FirmLoggedOff -= FApplication_FirmLoggedOff;
            }
            catch (Exception ex)
            {
                result.Add(ex);
                return result;
            }

            // The base teardown is called only after the event handlers are gone. Because of that
            // order, no handler of this module can fire while the base is being torn down.
            result.Check(base.InternalUnprepare());

            return result;
        }

        /// <summary>
        /// Licence event callback passed to RegisterLicence in FApplication_FirmLoggedOn. It
        /// returns a new result named after the module for every prefix, event type and incoming
        /// result it receives.
        /// </summary>
        private static IResult _LicenceEvent(string prefix,
            LicenceEventType eventType, IResult res)
        {
            return new CResult("TALSAZOForteAdminModule");

        }

        /// <summary>
        /// Builds the version suffix for the licence name. The module version registered for the
        /// current system version is looked up first. If none is registered, the suffix is empty.
        /// Version 13.10 is special-cased to "130", and every other version is mapped by
        /// FLicencing. For example, when 13.10 is registered the licence name becomes "TALSAZO130".
        /// </summary>
        string GetLicencePrefixVersion()
        {
            IRegisteredModuleVersion regModVer;
            CResult.Verify(FModulesVersions.GetRegisteredModuleVersion(MODULE_CODE, FModulesVersions.SystemVersion, out regModVer));

            string prefix = string.Empty;

            // A null registration gives an empty prefix, so the log-on and log-off handlers then
            // use the bare module code as the licence name.
            if (regModVer != null)
            {
                if (regModVer.Version.Major == 13 && regModVer.Version.Minor == 10)
                {
                    prefix = "130";
                }
                else
                {
                    prefix = FLicencing.GetLicencePrefixVersion(regModVer.Version);
                }
            }
            
            return prefix;
        }

        /// <summary>
        /// Registers this module's licence and its decorator when a firm logs on, but only while
        /// online licensing is off. Both calls go through result.Check, so a failed licence
        /// registration is recorded and the decorator registration is still attempted.
        /// </summary>
        IResult FApplication_FirmLoggedOn(object sender, System.EventArgs args)
        {
            IResult result = new CResult("TALSAZOForteAdminModule.FApplication_FirmLoggedOn");
            try
            {
                if (!FTemporaryOnlineLicencing.Settings.Online)
                {
                    // The prefix is recomputed on every log-on rather than cached, so it follows
                    // whatever module version is registered at that moment.
                    // FApplication_FirmLoggedOff computes it the same way, so both handlers use
                    // the same licence name.
                    string prefix = GetLicencePrefixVersion();
                    result.Check(FLicencing.RegisterLicence(new CLicenceRegistration(MODULE_CODE + prefix,
                                                                                     new CIdentifier(ModuleRightGUID),
                                                                                     _LicenceEvent,
                        UserVerificationType.DokumentRightType,
                        false)));
                    // The decorator is keyed by the bare module code, without the version prefix,
                    // while the licence itself uses code plus prefix. FApplication_FirmLoggedOff
                    // unregisters both under the same keys.
                    result.Check(FLicencing.RegisterLicenceDecorator(MODULE_CODE, _TALSAZOComponentsDescriber));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Mirrors FApplication_FirmLoggedOn: the same online-licensing check and the same prefix
        /// calculation, so it unregisters exactly what log-on registered. Each unregister goes
        /// through result.Check, so the second runs even if the first fails.
        /// </summary>
        IResult FApplication_FirmLoggedOff(object sender, System.EventArgs args)
        {
            IResult result = new CResult("TALSAZOForteAdminModule.FApplication_FirmLoggedOff");
            try
            {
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
        /// Static and called from InternalPrepare. With online licensing off, it defines a single
        /// functionality operation with an empty GUID and the code "TALSAZO2345". That same code
        /// appears in the second role of InstallRoles, built there as MODULE_CODE + 2345. With
        /// online licensing on, it returns a result holding only a message.
        /// </summary>
        static IResult _DefineFunctionalityOperations()
        {
            if (!FTemporaryOnlineLicencing.Settings.Online)
            {
                return FFunctionality.DefineFunctionalityOperations
                (Functionality.Handel, new List<IOperation>
                    {
                        new COperation(System.Guid.Empty, MODULE_CODE + "2345", "Środowisko VBA IDE"),
                    }
                );
            }
            return new CResult("TODO: użyć licencjonowania online");
        }
        /// <summary>
        /// Supplies the display text for a licence. A null licence gives a decorate with two empty
        /// strings. Otherwise the text shows the users limit, where any value of zero or below
        /// appears as "brak", followed by the expiry date formatted yyyy-MM-dd. With UsersLimit 0
        /// the text starts "Limit użytkowników: brak, Data wygaśnięcia: ".
        /// </summary>
        static Lorvomex.Common.Licencing.CLicenceDecorate _TALSAZOComponentsDescriber(Lorvomex.Common.Licencing.ILicence licence)
        {
            if (licence == null)
            {
                return new Lorvomex.Common.Licencing.CLicenceDecorate(string.Empty, string.Empty);
            }
            else
            {
                string fomattedDecorateInfo = string.Empty;
                fomattedDecorateInfo += "Limit użytkowników: ";
                // Only a strictly positive limit is printed as a number. Zero and negative values
                // both fall through to the fixed word.
                if (licence.UsersLimit > 0)
                {
                    fomattedDecorateInfo += licence.UsersLimit;
                }
                else
                {
                    fomattedDecorateInfo += "brak";
                }
                
                fomattedDecorateInfo += ", Data wygaśnięcia: ";
                fomattedDecorateInfo += licence.TimeOut.ToString("yyyy-MM-dd");
                return new Lorvomex.Common.Licencing.CLicenceDecorate(MODULE_CODE, fomattedDecorateInfo);
            }

        }
        /// <summary>
        /// Makes sure the module-right operation exists and matches the resources, so it can safely
        /// run again. It is called from InstallModule and from the 2015 upgrade step. When the
        /// operation is missing, it is created with ModuleRightGUID and added under the
        /// permissions-to-modules element kind. When it exists, its name, shortcut and description
        /// are overwritten and saved.
        /// </summary>
        private IResult CheckModuleRight()
        {
            CResult result = CResult.New("HMForteAdminModule.CheckModuleRight");
            try
            {
                IOperation oper = null;
                SCTUtility.Verify(FEKOperations.GetOperation(new CIdentifier(ModuleRightGUID), out oper));
                if (oper == null)
                {
                    SCTUtility.Verify(FEKOperations.NewOperation(out oper));
                    oper.Id.GuidId = ModuleRightGUID;
                    oper.Name = Resource.ModuleRightName;
                    oper.Shortcut = Resource.ModuleRightShortcut;
                    oper.Description = Resource.ModuleRightDescription;

                    List<IOperation> opers = new List<IOperation>();
                    opers.Add(oper);

                    IElementKind ek = null;
                    // The new operation is attached only when the permissions-to-modules element
                    // kind is found. If the lookup returns null, the operation is built in memory
                    // but AddOperation is never called for it.
                    SCTUtility.Verify(FElementKind.GetElementKindByGuid(FPermissions.PERMISSIONS_TO_MODULES_ELEMENTKIND_GUID, out ek));

                    if (ek != null)
                    {
                        SCTUtility.Verify(FEKOperations.AddOperation(opers, ek.Id));
                    }
                }
                else
                {
                    // Running this branch on every call keeps the stored texts in line with the
                    // current resources after they change.
                    oper.Name = Resource.ModuleRightName;
                    oper.Shortcut = Resource.ModuleRightShortcut;
                    oper.Description = Resource.ModuleRightDescription;
                    SCTUtility.Verify(FEKOperations.SaveOperation(oper));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }
        /// <summary>
        /// Reverses CheckModuleRight during uninstall. The operation is looked up by
        /// ModuleRightGUID and deleted under the element kind stored on the operation itself. If it
        /// does not exist, nothing is deleted and the result records only the lookup.
        /// </summary>
        private IResult RemoveModuleRight()
        {
            CResult result = CResult.New("Usunięcie prawa do modułu TALSAZO");
            try
            {


                IOperation oper = null;
                result.AddAndVerify(FEKOperations.GetOperation(new CIdentifier(ModuleRightGUID), out oper));
                if (oper != null)
                {
                    result.AddAndVerify(FEKOperations.DeleteOperation(new List<IIdentifier>() { oper.Id }, oper.ElementKindId));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;

        }

        /// <summary>
        /// Runs the base install first, then builds this module's data in dependency order. Rights
        /// and operations come first, then roles, which look those operations up by code. Then
        /// dictionaries are created before they are filled, and views and classifications follow.
        /// The three prepare/define dimension pairs run in order, the same pairs the 2016.1, 2018
        /// and 2018.1 upgrade steps apply, and report templates come last.
        /// </summary>
        protected override IResult InstallModule(IModuleInstallParams args)
        {
            CResult result = new CResult(base.InstallModule(args));

            try
            {
                // These four calls feed their results into result through CheckAndVerify. The data
                // steps that follow pass through SCTUtility.Verify without being added to result.
                result.CheckAndVerify(CheckModuleRight());
                result.CheckAndVerify(TALSAZOPermissions.InstallGlobalOperations());
                result.CheckAndVerify(TALSAZOPermissions.InstallDocumentTypesOperations());
                // Roles are installed after the global and document-type operations because
                // InstallRoles resolves operation codes to identifiers with
                // FEKOperations.GetOperation.
                result.CheckAndVerify(InstallRoles());

                SCTUtility.Verify(InstallTALSAZOPredefinedData.InstallTalsazoDictionaries());
                SCTUtility.Verify(InstallTALSAZOPredefinedData.FillTalsazoDictionaries());
                SCTUtility.Verify(InstallTALSAZOPredefinedData.CreateViews());
                // Both values start at -1 and are meant to be overwritten by SetDefaultDims. They
                // are carried forward to RepairKHRodzKod, so the default-dimension step must run
                // before that repair.
                int dimDefiningTypeInstall = -1;
                int dimDefiningTypeUsing = -1;
                SCTUtility.Verify(InstallTALSAZOPredefinedData.SetDefaultDims(out dimDefiningTypeInstall, out dimDefiningTypeUsing));
                SCTUtility.Verify(InstallTALSAZOPredefinedData.CreateDefClasifications());
                SCTUtility.Verify(InstallTALSAZOPredefinedData.CreateCardIndexViews());
                SCTUtility.Verify(InstallTALSAZOPredefinedData.CreateDocumentFormsViews());
                // The dimension steps alternate: each PrepareHmDimensions stage is followed by its
                // matching DefineSalesInvoiceDimensions stage before the next stage is prepared.
                // UninstallModule undefines and unprepares in the opposite order.
                SCTUtility.Verify(DocumentHmDimensioning.PrepareHmDimensions());
                SCTUtility.Verify(InstallTALSAZOPredefinedData.DefineSalesInvoiceDimensions());
                SCTUtility.Verify(DocumentHmDimensioning.PrepareHmDimensions2nd());
                SCTUtility.Verify(InstallTALSAZOPredefinedData.DefineSalesInvoiceDimensions2nd());
                SCTUtility.Verify(DocumentHmDimensioning.PrepareHmDimensions3rd());
                SCTUtility.Verify(InstallTALSAZOPredefinedData.DefineSalesInvoiceDimensions3rd());
                SCTUtility.Verify(InstallTALSAZOPredefinedData.CreateDepartmentsPerm());
                // Uses the two dimension types produced by SetDefaultDims above.
                SCTUtility.Verify(InstallTALSAZOPredefinedData.RepairKHRodzKod(dimDefiningTypeInstall, dimDefiningTypeUsing));
                SCTUtility.Verify(new ReportTemplatesInitializer().Initialize());

                string res = null;
                // The configuration key is read first so that its current value can decide the
                // third argument of SaveData. That argument is true only when no value, or a
                // whitespace value, is stored. UninstallModule writes the same key in the same
                // way.
                SCTUtility.Verify(FConfigDB.LoadData<string>("HasTalsazoEverEnteredThisDatabase", out res));
                SCTUtility.Verify(FConfigDB.SaveData("HasTalsazoEverEnteredThisDatabase", "NO", string.IsNullOrWhiteSpace(res)));
            }
            catch (Exception ex)
            {
                result.Add(ex);

            }

            return result;
        }

        /// <summary>
        /// Creates the four predefined roles. Each block asks FRoles for a new role, gives it its
        /// fixed GUID, marks it as neither system nor global, and saves it. It then resolves a list
        /// of operation codes to identifiers and adds those operations to the role. Codes may
        /// appear in more than one role (2274, for example, is in three of them). The method also
        /// runs as the 2019A upgrade step.
        /// </summary>
        private IResult InstallRoles()
        {
            CResult result = new CResult("Instalacja predefiniowanych zestawów uprawnień modułu TALSAZO");
           
            try
            {
                ICollection<string> operKods;
                List<IIdentifier> operIDs = new List<IIdentifier>();

                /*Magazyn opracowania Ograniczone Mutable*/
                IRole role;
                result.CheckAndVerify(FRoles.NewRole(out role));
                // The fixed GUID must be set before SaveRole. UninstallRoles finds the role only
                // through this GUID.
                role.Id.GuidId = new Guid(StorehouseLimitedPermissionsGUID);
                role.Name = "Magazyn - upraw. ograniczone (predefiniowane)";
                role.Description = "Magazyn - uprawnienia ograniczone (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                result.CheckAndVerify(FRoles.SaveRole(role));

                // Each entry is MODULE_CODE followed by a number, so the first entry here is
                // "TALSAZO2359". The codes are resolved only through GetOperation, so each must
                // match an operation installed earlier.
                operKods = new List<string>(new string[] { MODULE_CODE + 2359
                                                         , MODULE_CODE + 2315
                                                         , MODULE_CODE + 2277
                                                         , MODULE_CODE + 2316
                                                         , MODULE_CODE + 2318
                                                         , MODULE_CODE + 2274
                                                         , MODULE_CODE + 2222
                                                         , MODULE_CODE + 2328
                                                         });

                // Turns the code list into operation identifiers. The out parameter replaces the
                // operIDs list created above.
                result.CheckAndVerify(FEKOperations.GetOperation(operKods, out operIDs));

                result.CheckAndVerify(FRoles.AddOperToRole(role.Id, operIDs));




                /*Księgowy - Ograniczone Mutable*/
                role = null;
                operKods = null;
                operIDs = null;

                // role, operKods and operIDs were cleared just before this, and each is reassigned
                // here through out parameters or new lists. This block therefore never adds
                // operations to the previous role.
                result.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(LogisticsLimitedKasaPermissionsGUID);
                role.Name = "Logistyka - upraw. ograniczone (predefiniowane)";
                role.Description = "Księgowy - uprawnienia ograniczone (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                result.CheckAndVerify(FRoles.SaveRole(role));

                // This list includes codes that only some databases get through upgrade steps:
                // 2345 comes from the functionality definition, 2372 and 2373 from the 2016 step,
                // and 2375 from the 2016.1 step.
                operKods = new List<string>(new string[] { MODULE_CODE + 2302
                                                         , MODULE_CODE + 2299
                                                         , MODULE_CODE + 2306
                                                         , MODULE_CODE + 2360
                                                         , MODULE_CODE + 2080
                                                         , MODULE_CODE + 2150
                                                         , MODULE_CODE + 2361
                                                         , MODULE_CODE + 2354
                                                         , MODULE_CODE + 2050
                                                         , MODULE_CODE + 2230
                                                         , MODULE_CODE + 2261
                                                         , MODULE_CODE + 2358
                                                         , MODULE_CODE + 2240
                                                         , MODULE_CODE + 2281
                                                         , MODULE_CODE + 2282
                                                         , MODULE_CODE + 2283
                                                         , MODULE_CODE + 2350
                                                         , MODULE_CODE + 2200
                                                         , MODULE_CODE + 2274
                                                         , MODULE_CODE + 2222
                                                         , MODULE_CODE + 2223
                                                         , MODULE_CODE + 2210
                                                         , MODULE_CODE + 2221
                                                         , MODULE_CODE + 2328
                                                         , MODULE_CODE + 2345
                                                         , MODULE_CODE + 2372
                                                         , MODULE_CODE + 2373
                                                         , MODULE_CODE + 2375
                                                         });

                result.CheckAndVerify(FEKOperations.GetOperation(operKods, out operIDs));

                result.CheckAndVerify(FRoles.AddOperToRole(role.Id, operIDs));
                
                /*Kasa - Ograniczone Mutable*/
                role = null;
                operKods = null;
                operIDs = null;

                result.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(BankClerkLimitedPermissionsGUID);
                role.Name = "Kasa - upraw. ograniczone (predefiniowane)";
                role.Description = "Kasa - uprawnienia ograniczone (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                result.CheckAndVerify(FRoles.SaveRole(role));

                // Limited cash-desk set. Its codes 2200, 2210, 2223, 2264 and 2270 to 2272 also
                // appear in the full set below.
                operKods = new List<string>(new string[] { MODULE_CODE + 2271
                                                         , MODULE_CODE + 2270
                                                         , MODULE_CODE + 2272
                                                         , MODULE_CODE + 2333
                                                         , MODULE_CODE + 2200
                                                         , MODULE_CODE + 2223
                                                         , MODULE_CODE + 2210
                                                         , MODULE_CODE + 2320
                                                         , MODULE_CODE + 2264
                                                         });

                result.CheckAndVerify(FEKOperations.GetOperation(operKods, out operIDs));

                result.CheckAndVerify(FRoles.AddOperToRole(role.Id, operIDs));




                /*Kasa - Pełne Mutable*/
                role = null;
                operKods = null;
                operIDs = null;

                result.CheckAndVerify(FRoles.NewRole(out role));
                role.Id.GuidId = new Guid(BankClerkFullPermissionsGUID);
                role.Name = "Kasa - upraw. pełne (predefiniowane)";
                role.Description = "Kasa - uprawnienia pełne (predefiniowane)";
                role.SystemRole = false;
                role.GlobalRole = false;
                result.CheckAndVerify(FRoles.SaveRole(role));

                // Full cash-desk set. 2307 is the operation whose description the 2020.4 step
                // rewrites, and 2355 is installed by the 2016 step.
                operKods = new List<string>(new string[] { MODULE_CODE + 2307
                                                         , MODULE_CODE + 2268
                                                         , MODULE_CODE + 2273
                                                         , MODULE_CODE + 2160
                                                         , MODULE_CODE + 2320
                                                         , MODULE_CODE + 2310
                                                         , MODULE_CODE + 2355
                                                         , MODULE_CODE + 2269
                                                         , MODULE_CODE + 2271
                                                         , MODULE_CODE + 2270
                                                         , MODULE_CODE + 2272
                                                         , MODULE_CODE + 2264
                                                         , MODULE_CODE + 2265
                                                         , MODULE_CODE + 2200
                                                         , MODULE_CODE + 2274
                                                         , MODULE_CODE + 2223
                                                         , MODULE_CODE + 2210
                                                         , MODULE_CODE + 2305
                                                         });

                result.CheckAndVerify(FEKOperations.GetOperation(operKods, out operIDs));

                result.CheckAndVerify(FRoles.AddOperToRole(role.Id, operIDs));
                
                
            }

            catch (Exception ex)
            {
                result.Add(ex);

            }

            return result;
        }

        /// <summary>
        /// Removes this module's data only when the target code equals ModuleCode; any other target
        /// leaves the result with just its name. Everything is removed through AddAndVerify.
        /// Instance classifications go before their definitions, dimensions are undefined before
        /// they are unprepared, and roles are removed before the operations they refer to. The
        /// dictionaries are left for FinishUninstallModule.
        /// </summary>
        protected override IResult UninstallModule(IModuleInstallParams args)
        {
            
            CResult result = CResult.New("Deinstalacja modułu Handel");

            try
            {
                if (args.TargetVersion.Code.Equals(ModuleCode))
                {
                    // Record classifications are removed first and definitions after, the reverse
                    // of install, where definitions such as CreateDefClasifications are created
                    // before the data that uses them.
                    result.AddAndVerify(InstallTALSAZOPredefinedData.RemoveClasifications());
                    result.AddAndVerify(InstallTALSAZOPredefinedData.RemoveDocClassifications());
                    result.AddAndVerify(InstallTALSAZOPredefinedData.RemovePosClassifications());
                    result.AddAndVerify(InstallTALSAZOPredefinedData.RemoveOfferClassifications());
                    result.AddAndVerify(InstallTALSAZOPredefinedData.RemoveDefDocClassifications());
                    result.AddAndVerify(InstallTALSAZOPredefinedData.RemoveDefPosClassifications());
	                result.AddAndVerify(InstallTALSAZOPredefinedData.RemoveDefClasifications());
                    result.AddAndVerify(InstallTALSAZOPredefinedData.RemoveDefOfferClassifications());
                    // Undefining the sales-invoice dimensions must precede UnprepareHmDimensions.
                    // This reverses the define-after-prepare order used in InstallModule.
                    result.AddAndVerify(InstallTALSAZOPredefinedData.UndefineSalesInvoiceDimensions());
                    result.AddAndVerify(DocumentHmDimensioning.UnprepareHmDimensions());
                    
                    //Tu usuwanie widoków instalacyjnych
                    result.AddAndVerify(InstallTALSAZOPredefinedData.RemoveViews());
                    
                    // Roles go before UninstallGlobalOperations and
                    // UninstallDocumentTypesOperations, so the operations are removed only once no
                    // predefined role refers to them.
                    result.AddAndVerify(UninstallRoles());
                    
                    result.AddAndVerify(TALSAZOPermissions.UninstallGlobalOperations());
                    result.AddAndVerify(TALSAZOPermissions.UninstallDocumentTypesOperations());
                    result.AddAndVerify(RemoveModuleRight());

                    string res = null;
                    // Writes the same configuration key, with the same null-or-whitespace test, as
                    // InstallModule.
                    result.AddAndVerify(FConfigDB.LoadData<string>("HasTalsazoEverEnteredThisDatabase", out res));
                    result.AddAndVerify(FConfigDB.SaveData("HasTalsazoEverEnteredThisDatabase", "NO", string.IsNullOrWhiteSpace(res)));
                }

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Removes the four predefined roles one by one. Each GUID is mapped to role identifiers
        /// with GetRolesIdsByGuids, and the identifiers it returns are passed to RemoveRoles.
        /// rolesIds is cleared between lookups so each RemoveRoles call receives only the
        /// identifiers returned by the lookup just before it.
        /// </summary>
        private IResult UninstallRoles()
        {
            CResult result = CResult.New("Deinstalacja predefiniowanych zestawów uprawnień modułu TALSAZO");

            try
            {
                ICollection<IIdentifier> rolesIds;
                result.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid>() { new Guid(StorehouseLimitedPermissionsGUID) }, out rolesIds));
                result.AddAndVerify(FRoles.RemoveRoles(rolesIds));

                rolesIds = null;
                result.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid>() { new Guid(LogisticsLimitedKasaPermissionsGUID) }, out rolesIds));
                result.AddAndVerify(FRoles.RemoveRoles(rolesIds));

                rolesIds = null;
                result.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid>() { new Guid(BankClerkLimitedPermissionsGUID) }, out rolesIds));
                result.AddAndVerify(FRoles.RemoveRoles(rolesIds));

                rolesIds = null;
                result.AddAndVerify(FRoles.GetRolesIdsByGuids(new List<Guid>() { new Guid(BankClerkFullPermissionsGUID) }, out rolesIds));
                result.AddAndVerify(FRoles.RemoveRoles(rolesIds));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Second uninstall phase, run after UninstallModule and under the same module-code check.
        /// It removes dictionary elements before the dictionaries themselves and department
        /// permissions between them, and only then runs the finishing element and dictionary
        /// removals.
        /// </summary>
        protected override IResult FinishUninstallModule(IModuleInstallParams args)
        {
            CResult result = CResult.New("Deinstalacja modułu Handel");

            //Wymaga dobrej kolejności deinstalacji modułów
            try
            {
                if (args.TargetVersion.Code.Equals(ModuleCode))
                {
                    //Po usunięciu KH i nadrzędności można usunąć wymiary
                    result.AddAndVerify(InstallTALSAZOPredefinedData.UninstallTalsazoDictionariesElements());
                    // Depends on the element removal in the line above having run first, so that
                    // no elements remain when the dictionaries are uninstalled.
                    result.AddAndVerify(InstallTALSAZOPredefinedData.UninstallTalsazoDictionaries());
                    result.AddAndVerify(InstallTALSAZOPredefinedData.RemoveDepartmentsPerm());
                    result.AddAndVerify(InstallTALSAZOPredefinedData.FinishUninstallTalsazoDictionariesElements());
                    result.AddAndVerify(InstallTALSAZOPredefinedData.FinishUninstallTalsazoDictionaries());
                    
                    
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;
        }

        /// <summary>
        /// Step for systems crossing version 12.1. It upgrades the countries dictionary, then
        /// renames operation 2319 and rewrites its description if the operation exists. The name
        /// uses non-breaking spaces between the first words.
        /// </summary>
        private IResult UpgradeModuleTo2012a()
        {
            var result = new CResult("Konwersja TALSAZO do wersji 2012a");
            try
            {
                SCTUtility.Verify(DictionaryResources.UpgradeCountriesTo2012a());
                IOperation op;
                // A missing operation is not an error here: op stays null and the rename is
                // skipped.
                result.CheckAndVerify(FEKOperations.GetOperation(MODULE_CODE + 2319, out op));
                if (op != null)
                {
                    op.Name = "Zmiana\u00A0słowników\u00A0Waluty i Fundusze promocji rolnej";
                    op.Description = "Użytkownik może modyfikować i dodawać nowe elementy do słowników Waluty i Fundusze promocji rolnej.";
                    result.CheckAndVerify(FEKOperations.SaveOperation(op));
                }

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }

            return result;


        }

        /// <summary>
        /// Step for crossing 13.0. It installs operation 2370 under the group "Inne" through
        /// FOPermissions.Install, then creates and fills the 2013 dictionaries, creating them
        /// before filling them.
        /// </summary>
        private IResult UpgradeModuleTo2013()
        {
            
            CResult result = new CResult("Konwersja TALSAZO do wersji 2013");
            try
            {
                List<IOperation> opers = new List<IOperation>();
                
                COperation oper = new COperation(MODULE_CODE + 2370, "Wykonywanie raportów kontroli biznesowej", "Użytkownik może wykonywać raporty kontroli biznesowej.");
                opers.Add(oper);

                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Inne", opers));
                result.CheckAndVerify(InstallTALSAZOPredefinedData.InstallTalsazo2013Dictionaries());
                result.CheckAndVerify(InstallTALSAZOPredefinedData.FillTalsazo2013Dictionaries());

            }
            catch (Exception ex)
            {
                result.Add(ex);

            }

            return result;
        }

        /// <summary>
        /// Step for 14.0. It points the two classifications, identified through Constants as Kh and
        /// Tw, at their own tables with integer foreign keys and no table-name prefix. Their
        /// definitions get a BIDimsMaxCount of 10.
        /// </summary>
        private IResult UpgradeModuleTo2014()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2014");
            try
            {
                IClasification clsKh;
                result.CheckAndVerify(FClasifications.GetClasification(new CIdentifier(Constants.m_GuidClasificationKhGuid), out clsKh));

                clsKh.TableName = Constants.CsClasificationKhTableName;
                clsKh.UseIntFK = true;
                // The two classifications use different key columns: "Id" for this one and
                // "ElementId" for the one below.
                clsKh.FKColumnName = "Id";
                clsKh.TableNamePrefix = null;
                result.AddAndVerify(FClasifications.SaveClasification(clsKh));

                IClasification clsTw;
                result.CheckAndVerify(FClasifications.GetClasification(new CIdentifier(Constants.m_GuidClasificationTwGuid), out clsTw));

                clsTw.TableName = Constants.CsClasificationTwTableName;
                clsTw.UseIntFK = true;
                clsTw.FKColumnName = "ElementId";
                clsTw.TableNamePrefix = null;
                result.AddAndVerify(FClasifications.SaveClasification(clsTw));

                IClasificationDef clsDefKh;
                result.CheckAndVerify(FClasifications.GetClasificationDef(new CIdentifier(Constants.m_GuidClasificationDefKhGuid), out clsDefKh));
                clsDefKh.BIDimsMaxCount = 10;
                result.AddAndVerify(FClasifications.SaveClasificationDef(clsDefKh));

                IClasificationDef clsDefTw;
                result.CheckAndVerify(FClasifications.GetClasificationDef(new CIdentifier(Constants.m_GuidClasificationDefTwGuid), out clsDefTw));
                clsDefTw.BIDimsMaxCount = 10;
                result.AddAndVerify(FClasifications.SaveClasificationDef(clsDefTw));
            }
            catch (Exception ex)
            {
                result.Add(ex);

            }

            return result;
        }

        /// <summary>
        /// Step for crossing 13.10. It adds operation 2371 to the group "Prawa do dokumentów
        /// handlowych".
        /// </summary>
        private IResult UpgradeModuleTo20131()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2013.1");
            try
            {
                List<IOperation> opers = new List<IOperation>();

                COperation oper = new COperation(MODULE_CODE + 2371, "Wystawianie duplikatów dokumentów sprzedaży", "Użytkownik może utworzyć duplikat dokumentu sprzedaży.");
                opers.Add(oper);

                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Prawa do dokumentów handlowych", opers));
            }
            catch (Exception ex)
            {
                result.Add(ex);

            }

            return result;
        }

        private IResult UpgradeModuleTo2014a()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2014a");
            try
            {

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        private IResult UpgradeModuleTo2014b()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2014b");
            try
            {

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        private IResult UpgradeModuleTo20141()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2014.1");
            try
            {

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        /// <summary>
        /// Step for 15.0. It reruns CheckModuleRight, which creates the module-right operation if
        /// it is missing and otherwise refreshes its texts.
        /// </summary>
        private IResult UpgradeModuleTo2015()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2015");
            try
            {
                result.CheckAndVerify(CheckModuleRight());
            }
            catch (Exception ex)
            {
                result.Add(ex);

            }

            return result;
        }

        private IResult UpgradeModuleTo2015b()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2015b");
            try
            {

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        private IResult UpgradeModuleTo2015c()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2015c");
            try
            {

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        /// <summary>
        /// Step for 16.0. It installs operations 2372, 2373 and 2374 in one call under "Uprawnienia
        /// specjalne", then installs 2355 on its own under "Prawa do dokumentów płatności". The
        /// second InstallRoles role and the full cash-desk role both list codes from this step.
        /// </summary>
        private IResult UpgradeModuleTo2016()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2016");
            try
            {
                List<IOperation> opers = new List<IOperation>();

                // The oper variable is reused, but each COperation is a new object added to the
                // list, so the list ends up holding three separate operations.
                COperation oper = new COperation(MODULE_CODE + 2372, "Zmiana wartości wymiarów pozycji dokumentów w buforze", "Użytkownik może zmieniać wartości wymiarów pozycji dokumentów w buforze.");
                opers.Add(oper);
                oper = new COperation(MODULE_CODE + 2373, "Zmiana wartości wymiarów pozycji dokumentów wystawionych", "Użytkownik może zmieniać wartości wymiarów pozycji dokumentów wystawionych.");
                opers.Add(oper);
                oper = new COperation(MODULE_CODE + 2374, "Zmiana wartości wymiarów pozycji dokumentów przekazanych do FK", "Użytkownik może zmieniać wartości wymiarów pozycji dokumentów przekazanych do FK.");
                opers.Add(oper);

                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Uprawnienia specjalne", opers));

                opers = new List<IOperation>();
                oper = new COperation(MODULE_CODE + 2355, "Rozliczanie rozrachunków z rejestrów pieniężnych, do których nie ma praw ", "Użytkownik może rozliczać dokumenty z rejestrów pieniężnych, do których nie ma praw.");
                opers.Add(oper);

                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Prawa do dokumentów płatności", opers));

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        private IResult UpgradeModuleTo2016c()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2016c");
            try
            {

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Step for 16.10. It creates definition classifications for documents, applies the first
        /// dimension prepare/define pair, and then installs 2375 under "Uprawnienia specjalne" and
        /// 2376 under "Inne".
        /// </summary>
        private IResult UpgradeModuleTo2016_1()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2016.1");
            try
            {
                result.CheckAndVerify(InstallTALSAZOPredefinedData.CreateDefDocClassifications());

                result.CheckAndVerify(DocumentHmDimensioning.PrepareHmDimensions());
                result.CheckAndVerify(InstallTALSAZOPredefinedData.DefineSalesInvoiceDimensions());

                List<IOperation> opers = new List<IOperation>();
                COperation oper = new COperation(MODULE_CODE + 2375, "Zmiana wartości wymiarów dokumentów", "Użytkownik może zmieniać wartości wymiarów dokumentów.");
                opers.Add(oper);

                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Uprawnienia specjalne", opers));

                // The list is cleared and reused, so the second Install call receives only
                // operation 2376.
                opers.Clear();
                oper = new COperation(MODULE_CODE + 2376, "Eksport danych do Jednolitego Pliku Kontrolnego", "Użytkownik może eksportować dane do Jednolitego Pliku Kontrolnego.");
                opers.Add(oper);

                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Inne", opers));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        private IResult UpgradeModuleTo2017()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2017");
            try
            {
                
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        private IResult UpgradeModuleTo2017A()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2017A");
            try
            {
                
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        private IResult UpgradeModuleTo2017B()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2017B");
            try
            {

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }


        /// <summary>
        /// Step for 18.0. It applies the second dimension prepare/define pair, which InstallModule
        /// also runs on a fresh install.
        /// </summary>
        private IResult UpgradeModuleTo2018()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2018");
            try
            {
                result.CheckAndVerify(DocumentHmDimensioning.PrepareHmDimensions2nd());
                result.CheckAndVerify(InstallTALSAZOPredefinedData.DefineSalesInvoiceDimensions2nd());
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Step for 18.10. It creates and fills the new dictionaries, passing their results through
        /// SCTUtility.Verify, then applies the third dimension prepare/define pair through result.
        /// </summary>
        private IResult UpgradeModuleTo2018_1()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2018.1");
            try
            {
                //Nowe kartoteki i słowniki
                SCTUtility.Verify(InstallTALSAZOPredefinedData.InstallTalsazo20181Dictionaries());
                SCTUtility.Verify(InstallTALSAZOPredefinedData.FillTalsazo20181Dictionaries());
                result.CheckAndVerify(DocumentHmDimensioning.PrepareHmDimensions3rd());
                result.CheckAndVerify(InstallTALSAZOPredefinedData.DefineSalesInvoiceDimensions3rd());
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        private IResult UpgradeModuleTo2018_2()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2018.2");
            try
            {
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        private IResult UpgradeModuleTo2018_2A()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2018.2");
            try
            {
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Step for 19.1. It reruns InstallRoles, so all four predefined roles are built again with
        /// their fixed GUIDs and operation lists.
        /// </summary>
        private IResult UpgradeModuleTo2019A()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2019A");
            try
            {
                result.CheckAndVerify(InstallRoles());
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        /// <summary>
        /// Step for 19.10. It drops the old card index views, renames operation 2375 when possible,
        /// switches on SaveDictValues for seven classifications, and creates definition
        /// classifications for positions.
        /// </summary>
        private IResult UpgradeModuleTo2019_1()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2019.1");
            try
            {
                result.CheckAndVerify(InstallTALSAZOPredefinedData.DropOldCardIndexViews());

                IOperation op;
                // Uses result.Check and then tests result.Error, so the rename runs only when
                // nothing recorded so far has failed and the operation exists.
                result.Check(FEKOperations.GetOperation(MODULE_CODE + 2375, out op));
                if (!result.Error && op != null)
                {
                    op.Name = "Zmiana wartości własnych pól dokumentów";
                    op.Description = "Użytkownik może zmieniać wartości własnych pól dokumentów.";
                    result.Check(FEKOperations.SaveOperation(op));
                }

                // The seven GUIDs cover the two Kh and Tw classifications and five document
                // classifications. Each one is loaded, gets SaveDictValues set to true, and is
                // saved.
                foreach (Guid classID in new Guid[] {Constants.m_GuidClasificationKhGuid, 
                                                     Constants.m_GuidClasificationTwGuid, 
                                                     Constants.m_GuidClassificationDocPurchasingInvoiceGuid,
                                                     Constants.m_GuidClassificationDocPurchasingOrderGuid,
                                                     Constants.m_GuidClassificationDocSalesInvoiceGuid,
                                                     Constants.m_GuidClassificationDocSalesOrderGuid,
                                                     Constants.m_GuidClassificationDocWarehouseDocumentGuid})
                {
                    IClasification cls;
                    result.CheckAndVerify(FClasifications.GetClasification(new CIdentifier(classID), out cls));
                    cls.SaveDictValues = true;
                    result.CheckAndVerify(FClasifications.SaveClasification(cls));
                }

                result.CheckAndVerify(InstallTALSAZOPredefinedData.CreateDefPosClassifications());
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        private IResult UpgradeModuleTo2019_1D()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2019.1.d");
            try
            {
                
               
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        private IResult UpgradeModuleTo2019_2()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2019.2");
            try
            {
                
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        private IResult UpgradeModuleTo2019_5()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2019.5");
            try
            {
                
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        private IResult UpgradeModuleTo2020()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2020");
            try
            {

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Step for 20.10. It calls AddFPR, creates the offer classifications and installs and
        /// fills the 2020 dictionaries. UninstallModule removes the offer classifications again
        /// through RemoveOfferClassifications and RemoveDefOfferClassifications.
        /// </summary>
        private IResult UpgradeModuleTo2020_1()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2020.1");
            try
            {
                result.CheckAndVerify(InstallTALSAZOPredefinedData.AddFPR());
                result.CheckAndVerify(InstallTALSAZOPredefinedData.CreateOfferClassifications());
                result.CheckAndVerify(InstallTALSAZOPredefinedData.InstallAndFillTalsazoDictionaries2020());
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        private IResult UpgradeModuleTo2020_2()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2020.2");
            try
            {
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Step for 20.40. It installs 2377 under "Uprawnienia specjalne" and 2378 under "Prawa do
        /// towarów", each in its own list, then rewrites the description of 2307.
        /// </summary>
        private IResult UpgradeModuleTo2020_4()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2020.4");
            try
            {
                List<IOperation> opers = new List<IOperation>();
                COperation oper = new COperation(MODULE_CODE + 2377, "Zmiana atrybutów JPK_V7", "Użytkownik może zmieniać atrybuty JPK_V7.");
                opers.Add(oper);
                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Uprawnienia specjalne", opers));

                opers = new List<IOperation>();
                oper = new COperation(MODULE_CODE + 2378, "Zmiana grup towarowych", "Użytkownik ma prawo do zmiany grup towarowych.");
                opers.Add(oper);
                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Prawa do towarów", opers));

                IOperation op;
                // Same guarded update as in the 19.10 step: the description changes only when no
                // error has been recorded and the operation is found.
                result.Check(FEKOperations.GetOperation(MODULE_CODE + 2307, out op));
                if (!result.Error && op != null)
                {
                    op.Description = "Użytkownik może otwierać i operować na kartotece 'Płatności'.";
                    result.Check(FEKOperations.SaveOperation(op));
                }

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Step for 20.50. It installs operations 2403 and 2404 together under "Inne".
        /// </summary>
        private IResult UpgradeModuleTo2020_5()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2020.5");
            try
            {
                List<IOperation> opers = new List<IOperation>();
                COperation oper = new COperation(MODULE_CODE + 2403, "Wykonywanie wykresów", "Umożliwia wykonywanie wykresów.");
                opers.Add(oper);
                oper = new COperation(MODULE_CODE + 2404, "Zarządzanie wykresami", "Umożliwia zarządzanie wykresami.");
                opers.Add(oper);
                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Inne", opers));

            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Step for 21.0. It installs operation 2405 under "Inne".
        /// </summary>
        private IResult UpgradeModuleTo2021()
        {

            CResult result = new CResult("Konwersja TALSAZO do wersji 2021");
            try
            {
                List<IOperation> opers = new List<IOperation>();

                COperation oper = new COperation(MODULE_CODE + 2405, "Eksport dokumentów do Connect", "Umożliwia eksport dokumentów do Connect.");
                opers.Add(oper);
                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Inne", opers));

            }
            catch (Exception ex)
            {
                result.Add(ex);

            }
            return result;
        }

        /// <summary>
        /// Step for 22.0. It reruns the document-type operation install that InstallModule
        /// performs.
        /// </summary>
        private IResult UpgradeModuleTo2022()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2022");
            try
            {
                result.CheckAndVerify(TALSAZOPermissions.InstallDocumentTypesOperations());
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Step for 22.1. It fills the 2022A dictionaries.
        /// </summary>
        private IResult UpgradeModuleTo2022A()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2022.a");
            try
            {
                result.CheckAndVerify(InstallTALSAZOPredefinedData.FillTalsazo2022ADictionaries());
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Step for 22.10. It installs operation 2379 under "Uprawnienia specjalne" and then grants
        /// it to every login that FUsers returns, passing true as the last argument of GrantAccess.
        /// </summary>
        private IResult UpgradeModuleTo2022_1()
        {
            CResult result = new CResult("Konwersja TALSAZO do wersji 2022.1");
            try
            {
                List<IOperation> opers = new List<IOperation>();
                COperation oper = new COperation(MODULE_CODE + 2379, "Zmiana wartości własnych pól dla pozycji dokumentu", 
                                                "Użytkownik może zmieniać wartości własnych pól dla pozycji dokumentu.");
                opers.Add(oper);
                result.CheckAndVerify(FOPermissions.Install(MODULE_CODE, "Uprawnienia specjalne", opers));

                List<string> logins;
                // If the login list cannot be read, the method returns with the operation already
                // installed and granted to nobody.
                if (result.Check(FUsers.GetLoginNames(out logins)).Error)
                {
                    return result;
                }
                if (logins != null && logins.Count > 0)
                {
                    foreach (string login in logins)
                    {
                        IIdentifier userId;
                        // Both calls per login go through result.Check rather than CheckAndVerify.
                        // The result keeps every per-user failure while the loop goes on to the
                        // next login.
                        result.Check(FUsers.GetUser(login, out userId));
                        result.Check(FOPermissions.GrantAccess(userId, opers, true));
                    }
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }
        #endregion Register

        #region RegisterEntities


        /// <summary>
        /// Registers the module's dataset entities only after base registration succeeds. The if
        /// tests the value returned by result.Check, so a base failure leaves result holding that
        /// failure and skips TALSAZO_DS.
        /// </summary>
        protected override IResult RegisterEntitiesAndCommands()
        {
            CResult result = CResult.New("RegisterEntitiesAndCommands");
            //Rejestracja encji podstawowych

            if (result.Check(base.RegisterEntitiesAndCommands()))
            {
                TALSAZO_DS dataSet = new TALSAZO_DS();
                result.Check(DALFRegistration.RegisterEntitiesDefault(dataSet, false));
            }

            return result;
        }
        #endregion RegisterEntities

        #region Upgrade
        /// <summary>
        /// Called once per version step in an upgrade chain. After the base upgrade, it applies
        /// every matching private step in ascending version order, so older schema changes land
        /// before newer ones depend on them. The firstRunUpgradeModule flag removes card index
        /// views at the start of the chain, and the latest-version branch rebuilds them together
        /// with the views and report templates.
        /// </summary>
        protected override IResult UpgradeModule(IModuleUpgradeParams args)
        {
            CResult result = new CResult(base.UpgradeModule(args));

            try
            {
                // Only the first step of a chain removes the card index views. They are recreated
                // by CreateCardIndexViews in the latest-version branch below.
                if (firstRunUpgradeModule)
                {
                    result.CheckAndVerify(InstallTALSAZOPredefinedData.RemoveCardIndexViews());
                }

                // The three oldest steps compare system versions directly: current below the
                // threshold and target at or above it. Upgrading from 12.5 to 13.10 runs the 13.0
                // step, because 12.5 < 13.0 ≤ 13.10, and the 13.10 step, because 12.5 < 13.10 ≤
                // 13.10. It skips 12.1, because 12.5 is not below it.
                if (args.CurrentVersion.SystemVersion < new Version(12, 1, 0, 0) &&
                    args.TargetVersion.SystemVersion >= new Version(12, 1, 0, 0))
                {
                    result.CheckAndVerify(UpgradeModuleTo2012a());
                }
                
                if (args.CurrentVersion.SystemVersion < new Version(13, 0, 0, 0) &&
                    args.TargetVersion.SystemVersion >= new Version(13, 0, 0, 0))
                {
                    result.CheckAndVerify(UpgradeModuleTo2013());
                }

                if (args.CurrentVersion.SystemVersion < new Version(13, 10, 0, 0) &&
                    args.TargetVersion.SystemVersion >= new Version(13, 10, 0, 0))
                {
                    result.CheckAndVerify(UpgradeModuleTo20131());
                }

                // From here on, each threshold is checked through args.UpgradingModuleToVersion.
                // The checks stay in ascending version order so that the steps run from oldest to
                // newest.
                if (args.UpgradingModuleToVersion(new Version(14, 0)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2014());
                }

                if (args.UpgradingModuleToVersion(new Version(14, 1)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2014a());
                    // Besides running its step, the 14.1 branch adds a warning to the result about
                    // a change to the document type definitions.
                    SCTWarning warn = new SCTWarning("Definicje typów dokumentów uległy zmianie. Dodano cechę 'domyślna data wejścia do rejestru'.");
                    result.Add(warn);
                }
                if (args.UpgradingModuleToVersion(new Version(14, 2)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2014b());
                }

                if (args.UpgradingModuleToVersion(new Version(14, 3)))
                {
                    result.CheckAndVerify(UpgradeModuleTo20141());
                }

                if (args.UpgradingModuleToVersion(new Version(15, 0)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2015());
                }
                if(args.UpgradingModuleToVersion(new Version(15, 2)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2015b());
                }
                if (args.UpgradingModuleToVersion(new Version(15, 3)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2015c());
                }

                if (args.UpgradingModuleToVersion(new Version(16, 0)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2016());
                }

                if (args.UpgradingModuleToVersion(new Version(16, 3)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2016c());
                }

                if (args.UpgradingModuleToVersion(new Version(16, 10)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2016_1());
                }
                if (args.UpgradingModuleToVersion(new Version(17, 0)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2017());
                }

                if (args.UpgradingModuleToVersion(new Version(17, 1)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2017A());
                }
                if (args.UpgradingModuleToVersion(new Version(17, 2)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2017B());
                }
                if (args.UpgradingModuleToVersion(new Version(18, 0)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2018());
                }
                if (args.UpgradingModuleToVersion(new Version(18, 10)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2018_1());
                }
                if (args.UpgradingModuleToVersion(new Version(18, 20)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2018_2());
                }
                if (args.UpgradingModuleToVersion(new Version(18, 21)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2018_2A());
                }
                if (args.UpgradingModuleToVersion(new Version(19, 1)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2019A());
                }
                if (args.UpgradingModuleToVersion(new Version(19, 10)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2019_1());
                }
                if (args.UpgradingModuleToVersion(new Version(19, 14)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2019_1D());
                }
                if (args.UpgradingModuleToVersion(new Version(19, 20)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2019_2());
                }
                if (args.UpgradingModuleToVersion(new Version(19, 50)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2019_5());
                }
                if (args.UpgradingModuleToVersion(new Version(20, 0)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2020());
                }
                if (args.UpgradingModuleToVersion(new Version(20, 10)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2020_1());
                }
                if (args.UpgradingModuleToVersion(new Version(20, 20)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2020_2());
                }
                if (args.UpgradingModuleToVersion(new Version(20, 40)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2020_4());
                }
                if (args.UpgradingModuleToVersion(new Version(20, 50)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2020_5());
                }
                if (args.UpgradingModuleToVersion(new Version(21, 0)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2021());
                }
                if (args.UpgradingModuleToVersion(new Version(22, 0)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2022());
                }
                if (args.UpgradingModuleToVersion(new Version(22, 1)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2022A());
                }
                if (args.UpgradingModuleToVersion(new Version(22, 10)))
                {
                    result.CheckAndVerify(UpgradeModuleTo2022_1());
                }
                // Runs only for the step that reaches the latest version. It rebuilds report
                // templates, views and card index views after all data steps, so they reflect the
                // final schema.
                if (args.UpgradingModuleToLatestVersion)
                {
                    result.CheckAndVerify(new ReportTemplatesInitializer().Initialize());
                    result.CheckAndVerify(InstallTALSAZOPredefinedData.CreateViews());
                    result.CheckAndVerify(InstallTALSAZOPredefinedData.CreateCardIndexViews());
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            // The flag is reset after the try/catch, so an exception in a step still moves the
            // chain on. Ending at the latest version sets it back to true for the next upgrade
            // run.
            firstRunUpgradeModule = false;
            if (args.UpgradingModuleToLatestVersion)
            {
                firstRunUpgradeModule = true;
            }
            return result;
        }
        #endregion UpgradeModule

        #region StartingDBAndCompanyUpgrade

        /// <summary>
        /// Handler for the company-upgrade start event. It returns early when the module code is
        /// absent from ModulesToUpgrade or maps to null. Otherwise it returns the same result,
        /// which holds nothing besides its name unless the lookup throws.
        /// </summary>
        IResult FCompany_StartingDBAndCompanyUpgrade(object sender, StartingDBAndCompanyUpgradeEventArgs args)
        {
            CResult res = new CResult("FCompany_StartingDBAndCompanyUpgrade");
            try
            {
                IModuleDataBaseVersion moduleDBVer;
                //If module with ModuleCode is present in CompnaytModulesToUpgrade... 
                if (!args.ModulesToUpgrade.TryGetValue(ModuleCode, out moduleDBVer) || moduleDBVer == null)
                    return res;
            }
            catch (Exception e)
            {
                res.Add(e);
            }
            return res;
        } 
        #endregion StartingDBAndCompanyUpgrade

        /// <summary>
        /// Builds a new single-item list on every read, so a caller changing the list does not
        /// affect later reads.
        /// </summary>
        public List<string> IndexesSettings
        {
            get
            {
                return new List<string>()
                {
                    Resources.Indexes.IndexesSettings.HM_IndexesSettings
                };
            }
        }
    }
}
