/*
 * Extends a base MS SQL Server admin DAL plugin with this module's own database setup. Most
 * overrides hand the base class a resource manager from this assembly for each kind of object
 * script (types, tables, keys, views, triggers, upgrade stages). Extra steps run after the base
 * ones. InstallResourcesExt installs four further resource sets in a fixed order. Named DAL
 * commands copy data after the data load and, when upgrading to the latest version, rebuild the
 * reports. The served command list gains three user history trigger commands, whose SQL
 * PrepareUserHistoryTriggerCommand builds from format strings.
 */
using System;
using System.Collections;
using System.Data;
using System.Resources;
using SCT = Lorvomex.Common.Defs;
using SCC = Lorvomex.Common.Clasifications;
using SCPeriod = Lorvomex.Common.Application;
using SCSub = Lorvomex.Common.Subjects;
using SDK = PrilaDex.BI.Forte.Services;

using Forte.Modules.Administration.FKF.Resources.Data;
using Forte.Modules.Administration.FKF.Resources.Defaults;
using Forte.Modules.Administration.FKF.Resources.Checks;
using Forte.Modules.Administration.FKF.Resources.Functions;
using Forte.Modules.Administration.FKF.Resources.Indexes;
using Forte.Modules.Administration.FKF.Resources.Keys;
using Forte.Modules.Administration.FKF.Resources.LocalCommands;
using Forte.Modules.Administration.FKF.Resources.Roles;
using Forte.Modules.Administration.FKF.Resources.Schemas;
using Forte.Modules.Administration.FKF.Resources.StoredProcedures;
using Forte.Modules.Administration.FKF.Resources.Tables;
using Forte.Modules.Administration.FKF.Resources.Triggers;
using Forte.Modules.Administration.FKF.Resources.Types;
using Forte.Modules.Administration.FKF.Resources.Users;
using Forte.Modules.Administration.FKF.Resources.Views;
using Forte.Modules.Administration.FKF.Resources.Upgrade;
using Forte.Modules.Administration.FKF.Resources.UserHistoryTriggers;

using DAL = Lorvomex.Common.DAL;
using Forte.Modules.Administration.FKF.Resources.Uninstall;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;

namespace Forte.Modules.Administration.FKF
{
	/// <summary>
	/// Serializable, with a protected deserialization constructor, so the exception's state can be
	/// serialized and read back through the base exception.
	/// </summary>
	[Serializable]
	class FKForteAdminModuleException : SCT.SCTException
	{
		#region not supported
		/// <summary>
		/// Private parameterless constructor, so other code cannot create this exception without a
		/// message.
		/// </summary>
		FKForteAdminModuleException()
		{
		}
		#endregion not supported

		/// <summary>
		/// Passes the message format string and its arguments straight to the base exception.
		/// </summary>
		public FKForteAdminModuleException( string s, params object[] p ) : base( s, p ) { }

		// Deserialization constructor.
		protected FKForteAdminModuleException(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

	
	/// <summary>
	/// Wtyczka DAL modułu administracji dla MS SQL Server
	/// </summary>
	public sealed class FKFForteAdminMSSQLServerDALPlugin : Lorvomex.Modules.DALPlugin.MSSQL.ForteAdminMSSQLServerDALPlugin
	{



        #region IDALModulePlugin

		#region Properties

        /// <summary>
        /// Returns true unconditionally for this plugin, whatever the upgrade.
        /// </summary>
        public override bool SensitiveUpgrade
        {
            get
            {
                return true;
            }
        }

		/// <summary>
		/// Dodatkowe elementy serwera - widoki i funkcje
		/// </summary>
		protected override SCT.IResult InstallResourcesExt()
		{
			// The result is named after this method, so entries recorded here can be traced to it.
			SCT.CResult lResult = SCT.CResult.New("Forte.Modules.Administration.FKF.InstallResourcesExt");
			try
			{
                // The base class's extra resources are installed first, and their result is folded
                // into lResult through Check.
                lResult.Check( base.InstallResourcesExt() );
				// Each ResourceManager reads a named embedded resource set from this assembly. The
				// sets are installed in this order: Views1, Functions1, Functions2, Views2.
				ResourceManager rm = new ResourceManager("Forte.Modules.Administration.FKF.Resources.Views.Views1", System.Reflection.Assembly.GetExecutingAssembly());

				lResult.Check(this.InstallResource(rm));

				rm = new ResourceManager("Forte.Modules.Administration.FKF.Resources.Functions.Functions1", System.Reflection.Assembly.GetExecutingAssembly());
				lResult.Check(this.InstallResource(rm));

				rm = new ResourceManager("Forte.Modules.Administration.FKF.Resources.Functions.Functions2", System.Reflection.Assembly.GetExecutingAssembly());
				lResult.Check(this.InstallResource(rm));

				rm = new ResourceManager("Forte.Modules.Administration.FKF.Resources.Views.Views2", System.Reflection.Assembly.GetExecutingAssembly());

				lResult.Check(this.InstallResource(rm));
			}			
			catch( Exception e )
			{
				// An exception in any step skips the remaining sets and is added to the result, so
				// the caller gets a result instead of an exception.
				lResult.Add( e );
			}
			return lResult;
		}

		/// <summary>
		/// Like the overrides below, this hands the base class the static resource manager of a
		/// resource class in this assembly.
		/// </summary>
		protected override ResourceManager LocalCommandsResourceManager
		{
			get { return LocalCommands.ResourceManager; }
		}

		protected override ResourceManager TypesResourceManager
		{
			get { return Types.ResourceManager; }
		}

		protected override ResourceManager SchemasResourceManager
		{
			get { return Schemas.ResourceManager; }
		}

		protected override ResourceManager RolesResourceManager
		{
			get { return Roles.ResourceManager; }
		}

		protected override ResourceManager UsersResourceManager
		{
			get { return Users.ResourceManager; }
		}

		protected override ResourceManager TablesResourceManager
		{
			get { return Tables.ResourceManager; }
		}

		protected override ResourceManager ChecksResourceManager
		{
			get { return Checks.ResourceManager; }
		}


		protected override ResourceManager DefaultsResourceManager
		{
			get { return Defaults.ResourceManager; }
		}

		protected override ResourceManager FunctionsResourceManager
		{
			get { return Functions.ResourceManager; }
		}

		protected override ResourceManager StoredProceduresResourceManager
		{
			get { return StoredProcedures.ResourceManager; }
		}

		protected override ResourceManager ViewsResourceManager
		{
			get { return Views.ResourceManager; }
		}

		protected override ResourceManager DataResourceManager
		{
			get { return Data.ResourceManager; }
		}

		protected override ResourceManager IndexesResourceManager
		{
			get { return Indexes.ResourceManager; }
		}

		/// <summary>
		/// The three key kinds are reached through the Resources.Keys namespace, each with its own
		/// resource class.
		/// </summary>
		protected override ResourceManager PrimaryKeysResourceManager
		{
			get { return Resources.Keys.PrimaryKeys.ResourceManager; }
		}
		
		protected override ResourceManager ForeignKeysResourceManager
		{
			get { return Resources.Keys.ForeignKeys.ResourceManager; }
		}
		

		protected override ResourceManager UniqueConstraintsResourceManager
		{
			get { return Resources.Keys.UniqueConstraints.ResourceManager; }
		}

		protected override ResourceManager TriggersResourceManager
		{
			get { return Triggers.ResourceManager; }
		}

		protected override ResourceManager EndUninstallResourceManager
		{
			get { return Resources.Uninstall.EndUninstallResource.ResourceManager; }
		}

		/// <summary>
		/// Builds a new list on each call from the base commands, so adding the three trigger
		/// commands never changes the base class's list.
		/// </summary>
		public override System.Collections.Generic.IList<string> ServedCommands
		{
			get
			{
				List<string> lstServedCommands = new List<string>(base.ServedCommands);
				lstServedCommands.Add("SCTReservedCommand.CreateUserHistoryTriggerInsert");
				lstServedCommands.Add("SCTReservedCommand.CreateUserHistoryTriggerUpdate");
				lstServedCommands.Add("SCTReservedCommand.CreateUserHistoryTriggerDelete");
				return lstServedCommands;
			}
		}

		/// <summary>
		/// Passes the request straight to the base implementation. Any module-specific command
		/// handling would go here.
		/// </summary>
		public override SCT.IResult GetCommand(Lorvomex.Common.DAL.IDALInternalRequest req, out System.Data.Common.DbCommand cmd, out Lorvomex.Common.DAL.CommandExecution exec, out bool closeConnection)
		{
			return base.GetCommand(req, out cmd, out exec, out closeConnection);
		}

		/// <summary>
		/// Pre-upgrade, upgrade and post-upgrade scripts each come from a separate resource class.
		/// </summary>
		protected override ResourceManager PreUpgradeResourceManager
		{
			get { return PreUpgrade.ResourceManager; }
		}

		protected override ResourceManager UpgradeResourceManager
		{
			get { return Upgrade.ResourceManager; }
		}

		protected override ResourceManager PostUpgradeResourceManager
		{
			get { return PostUpgrade.ResourceManager; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Odtwarza raporty: usuwa programy, wykonuje skrypt raportów i kopiuje dane z FKMODEL
		/// </summary>
		public SCT.IResult UpgradeRaport()
		{
			// Three steps run in order: delete the programs, run the report script, then copy data
			// with the same command InstallDataExt uses. An exception skips the remaining steps
			// and is recorded by the catch.
			SCT.CResult res = new SCT.CResult("FKFForteAdminMSSQLServerDALPlugin.UpgradeRaport");
			try
			{
				res.Check(DAL.DALFExec.ExecuteCmd(new DAL.CDALRequest("NonQueryDeleteProgramy", new DataTable("SCTReservedAnyEntity"))));
				// Runs the Data.Raporty script with the flags true, false, false. ExecuteSqlQuery
				// passes the same first two flags but true as the last.
				res.Check(ExecuteSqlScript(Data.Raporty, true, false, false));
				res.Check(DAL.DALFExec.ExecuteCmd(new DAL.CDALRequest("NonQueryamsysfk_CpyDataFromFKmodel", new DataTable("SCTReservedAnyEntity"))));
			}
			catch (Exception e)
			{
				res.Add(e);
			}
			return res;
		}

		/// <summary>
		/// Po załadowaniu danych kopiuje dane z FKMODEL
		/// </summary>
		protected override SCT.IResult InstallDataExt(DAL.DALParameterCollection dalParams)
		{
			// Unlike UpgradeRaport, there is no try/catch here, so an exception from either step
			// reaches the caller.
			SCT.CResult res = new SCT.CResult("FKFForteAdminMSSQLServerDALPlugin.InstallDataExt");
			res.Check(base.InstallDataExt(dalParams));
			// The copy runs only after the base data load has been checked into the result.
			res.Check(DAL.DALFExec.ExecuteCmd(new DAL.CDALRequest("NonQueryamsysfk_CpyDataFromFKmodel", new DataTable("SCTReservedAnyEntity"))));
			return res;
		}

		/// <summary>
		/// Aktualizuje raporty, jeżeli moduł jest aktualizowany do najnowszej wersji
		/// </summary>
		protected override SCT.IResult UpgradeDatabase_AfterScript(SCT.IModuleUpgradeParams upgradeParams)
		{
			// The result is labelled "UpgradeDatabase", not with this method's name.
			SCT.CResult result = new SCT.CResult("FKFForteAdminMSSQLServerDALPlugin.UpgradeDatabase");
			// Reports are rebuilt only when the module is upgraded to its latest version.
			// Otherwise an empty result is returned.
			if (upgradeParams.UpgradingModuleToLatestVersion)
			{
				result.Check(UpgradeRaport());
			}

			return result;
		}

		/// <summary>
		/// A thin wrapper for code in the same assembly; it fixes the script flags to true, false,
		/// true.
		/// </summary>
		internal SCT.IResult ExecuteSqlQuery(string sqlScript)
		{
				return ExecuteSqlScript(sqlScript, true, false, true);
		}

		#region Triggery historii zmian

		/// <summary>
		/// Returns trigger SQL for a command type and table index. A combination with no format
		/// string gives an empty string, for example "insert" with tableIndex 1.
		/// </summary>
		protected override string PrepareUserHistoryTriggerCommand(string cmdType, DataTable table, int tableIndex)
		{
			System.Text.StringBuilder sbStmnt = new System.Text.StringBuilder(400);
			string tablesTableName = table.TableName;
			// The table name and the full name from FullTableNaming are passed as format arguments
			// {0} and {1} to every trigger statement below.
			string tablesSchemaName = FullTableNaming(table);
			
			// Upewnijmy się, czy podana tabela ma atrybut DAL.
			if (!(table.ExtendedProperties["ExtendedAttribute"] is SCT.DALExtendedPropAttribute))
				throw new Lorvomex.Common.DAL.DALException("Tabela bez atrybutu DAL");

			// The case labels are lowercase literals matched case-sensitively, so "Insert" falls
			// through every case and yields an empty string.
			switch (cmdType)
			{
				case "insert":
					// Insert has only an EDX form for index 0. Update and delete use EDX for index
					// 0 and JPK for index 1.
					if (tableIndex == 0)
					{
						sbStmnt.AppendFormat
							(UserHistoryTriggers.InsertUserHistoryTriggerInsertEDXStmnt, tablesTableName, tablesSchemaName);
					}
					break;
				case "update":
					if (tableIndex == 0)
					{
						sbStmnt.AppendFormat
							(UserHistoryTriggers.InsertUserHistoryTriggerUpdateEDXStmnt, tablesTableName, tablesSchemaName);
					}
					else if (tableIndex == 1)
					{
						sbStmnt.AppendFormat
							(UserHistoryTriggers.InsertUserHistoryTriggerUpdateJPKStmnt, tablesTableName, tablesSchemaName);
					}
					break;
				case "delete":
					if (tableIndex == 0)
					{
						sbStmnt.AppendFormat
							(UserHistoryTriggers.InsertUserHistoryTriggerDeleteEDXStmnt, tablesTableName, tablesSchemaName);
					}
					else if (tableIndex == 1)
					{
						sbStmnt.AppendFormat
							(UserHistoryTriggers.InsertUserHistoryTriggerDeleteJPKStmnt, tablesTableName, tablesSchemaName);
					}
					break;
			}

			// A StringBuilder with 400 characters of capacity holds at most one formatted
			// statement, which is returned as a string.
			return sbStmnt.ToString();
		}

		#endregion Triggery historii zmian


		#endregion Methods

		#endregion IDALModulePlugin
	}

}
