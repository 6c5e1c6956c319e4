/*
 * Supplies the SQL Server data-access plugin for the CMN administration module, built on
 * ForteAdminMSSQLServerDALPlugin. It points the base class's resource-manager hooks at this
 * module's embedded resource classes, such as schemas, tables, procedures, keys and indexes. It
 * also extends the table-install, data-install and database-upgrade steps. Each extended step
 * first tries to install the OnlineLicencing module's tables or data and records any exception in
 * its result. It then runs the base implementation and merges that result in as well.
 * getSAConnection exposes the base SAConnection so that CMNForteAdminModule can call a stored
 * procedure directly.
 */
using System;
using System.Data;
using System.Resources;
using Forte.Modules.Administration.CMN.Resources.Checks;
using Forte.Modules.Administration.CMN.Resources.Data;
using Forte.Modules.Administration.CMN.Resources.Defaults;
using Forte.Modules.Administration.CMN.Resources.Functions;
using Forte.Modules.Administration.CMN.Resources.Indexes;
using Forte.Modules.Administration.CMN.Resources.Keys;
using Forte.Modules.Administration.CMN.Resources.LocalCommands;
using Forte.Modules.Administration.CMN.Resources.Schemas;
using Forte.Modules.Administration.CMN.Resources.StoredProcedures;
using Forte.Modules.Administration.CMN.Resources.Tables;
using Forte.Modules.Administration.CMN.Resources.Triggers;
using Forte.Modules.Administration.CMN.Resources.Types;
using Forte.Modules.Administration.CMN.Resources.Upgrade;
using Forte.Modules.Administration.CMN.Resources.Views;
using PrilaDex.Database.Interfaces;
using Lorvomex.Common.Application;
using Lorvomex.Common.DAL;
using Lorvomex.Common.Defs;
using Lorvomex.Modules.DALPlugin.MSSQL;

namespace Forte.Modules.Administration.CMN
{
    /// <summary>
    /// plugin zależny od serwera MSSQLServerx
    /// </summary>
    public sealed class CMNForteAdminMSSQLServerDALPlugin : ForteAdminMSSQLServerDALPlugin
    {
        public CMNForteAdminMSSQLServerDALPlugin()
            : base()
        {

        }

        /// <summary>
        /// Returns the base SAConnection object itself. UpdatePolishAdministrativeDivision in
        /// CMNForteAdminModule wraps the returned connection in a using block, so the connection is
        /// disposed when that method finishes.
        /// </summary>
        public IDbConnection getSAConnection()
        {
            return this.SAConnection;
        }
        /// <summary>
        /// When FTemporaryOnlineLicencing.Settings.Online is false, this does nothing. Otherwise it
        /// installs either the OnlineLicencing schema (installTables true) or its data (false)
        /// through that module's registered IModuleDatabaseInstaller2. If the registration is
        /// missing, or its installer lacks that interface, the method throws; every caller catches
        /// this into its own result.
        /// </summary>
        private void InstallOnlineLicencingTablesAndData(ModuleDatabaseInstallParams moduleDatabaseInstallParams, bool installTables)
        {
            if(FTemporaryOnlineLicencing.Settings.Online)
            {
                ModuleDatabaseRegistration registration = FServiceLocator.GetInstance<IModuleDatabaseRegistrationProvider>().GetModuleDatabaseRegistration("OnlineLicencing");
                if (registration == null)
                {
                    throw new Exception("Nie odnaleziono rejestracji wersji bazy danych modułu 'OnlineLicencing'");
                }

                var installer = registration.DatabaseInstaller as IModuleDatabaseInstaller2;
                if(installer == null)
                {
                    throw new Exception("Moduł 'OnlineLicencing' nie implementuje IModuleDatabaseInstaller2");
                }

                // InstallTablesExt and UpgradeDatabase pass null, so they get default install
                // parameters.
                if(moduleDatabaseInstallParams == null)
                {
                    moduleDatabaseInstallParams = new ModuleDatabaseInstallParams();
                }

                if(installTables)
                {
                    installer.InstallDatabase(moduleDatabaseInstallParams);
                }
                else
                {
                    installer.InstallData(moduleDatabaseInstallParams);
                }
            }
        }

        /// <summary>
        /// The OnlineLicencing tables are installed before the base tables. If they fail, the
        /// exception is added to the result, but base.InstallTablesExt still runs.
        /// </summary>
        protected override IResult InstallTablesExt()
        {
            var result = CResult.New("InstallTablesExt");
            try
            {
                InstallOnlineLicencingTablesAndData(null, true);
            }
            catch(Exception ex)
            {
                result.Add(ex);
            }
            result.Check(base.InstallTablesExt());

            return result;
        }
        protected override IResult InstallDataExt(DALParameterCollection dalParams)
        {
            var result = CResult.New("InstallDataExt");
            try
            {
                // The install parameters are used only when they implement IAdditionalParams and
                // carry a non-null AdditionalParams. Otherwise the data install gets an empty
                // ModuleDatabaseInstallParams.
                var addParams = GetInstallParams(dalParams) as IAdditionalParams;
                ModuleDatabaseInstallParams moduleDatabaseInstallParams;
                if(addParams != null && addParams.AdditionalParams != null)
                {
                    moduleDatabaseInstallParams = new ModuleDatabaseInstallParams(addParams.AdditionalParams);
                }
                else
                {
                    moduleDatabaseInstallParams = new ModuleDatabaseInstallParams();
                }

                InstallOnlineLicencingTablesAndData(moduleDatabaseInstallParams, false);
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            // This runs even when the OnlineLicencing data step threw, because that exception was
            // already caught above.
            result.Check(base.InstallDataExt(dalParams));
            return result;
        }
        protected override IResult UpgradeDatabase(DALParameterCollection dalParams)
        {
            var res = CResult.New("Konwersja modułu '{0}' w warstwie DAL", this.ModuleCode);

            try
            {
                var upgradeParams = GetUpgradeParams(dalParams);

                // A null upgradeParams, or an upgrade that UpgradingModuleToVersion reports as not
                // reaching 18.0, skips OnlineLicencing. When the upgrade does reach it, tables are
                // installed before data, in the same order the two install hooks use.
                if (upgradeParams != null && upgradeParams.UpgradingModuleToVersion(new Version(18, 0)))
                {
                    InstallOnlineLicencingTablesAndData(null, true);
                    InstallOnlineLicencingTablesAndData(null, false);
                }
            }
            catch(Exception ex)
            {
                res.Add(ex);
            }
                       
            // The base upgrade always runs after the OnlineLicencing step, whether or not that
            // step failed.
            res.Check(base.UpgradeDatabase(dalParams));
            return res;
        }

        #region Resource Managers
        /// <summary>
        /// Each override hands the base plugin the ResourceManager of one generated resource class,
        /// which is where it reads the SQL for that object category.
        /// </summary>
        protected override ResourceManager SchemasResourceManager { get { return Schemas.ResourceManager; } }
        protected override ResourceManager StoredProceduresResourceManager { get { return StoredProcedures.ResourceManager; } }
        protected override ResourceManager TypesResourceManager { get { return Types.ResourceManager; } }
        protected override ResourceManager UpgradeResourceManager { get { return Upgrade.ResourceManager; } }
        protected override ResourceManager FunctionsResourceManager { get { return Functions.ResourceManager; } }
        protected override ResourceManager ChecksResourceManager { get { return Checks.ResourceManager; } }
        protected override ResourceManager TablesResourceManager { get { return Tables.ResourceManager; } }
        protected override ResourceManager ViewsResourceManager { get { return Views.ResourceManager; } }
        protected override ResourceManager LocalCommandsResourceManager { get { return LocalCommands.ResourceManager; } }
        protected override ResourceManager DataResourceManager { get { return Data.ResourceManager; } }
        /// <summary>
        /// PrimaryKeys, ForeignKeys and UniqueConstraints come from the Resources.Keys namespace.
        /// </summary>
        protected override ResourceManager PrimaryKeysResourceManager { get { return PrimaryKeys.ResourceManager; } }
        protected override ResourceManager ForeignKeysResourceManager { get { return ForeignKeys.ResourceManager; } }
        protected override ResourceManager TriggersResourceManager { get { return Triggers.ResourceManager; } }
        protected override ResourceManager UniqueConstraintsResourceManager { get { return UniqueConstraints.ResourceManager; } }
        protected override ResourceManager DefaultsResourceManager { get { return Defaults.ResourceManager; } }
        /// <summary>
        /// The Indexes class is written fully qualified, because it lives in a namespace of the
        /// same name.
        /// </summary>
        protected override ResourceManager IndexesResourceManager { get { return Resources.Indexes.Indexes.ResourceManager; } }

        #endregion
    }
}
