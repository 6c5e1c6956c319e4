/*
 * Runs the start shell against a company loaded from fkf.xml. Commands are joined with newlines
 * and fed as input, output is captured in a StringWriter, and the company database tables and SQL
 * batch log are exposed for assertions. UpgradeModule calls the FKF module's non-public upgrade
 * method by reflection to run several versions in one step. Dispose unprepares every admin module
 * of the shell. The company database is global, so the assembly turns off parallel tests.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Forte.Modules.Administration.FKF.Tests
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using Forte.Start;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;

  /// <summary>Start na firmie start/companies/fkf.xml: polecenia jak z wejścia, wynik i stan bazy firmy.</summary>
  internal sealed class FkfCompany : IDisposable
  {
    /// <summary>
    /// Shared output buffer for the shell; Run clears it before each call.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    public FkfCompany(bool onlineLicencing = true)
    {
      CompanyDatabase.Current = CompanyDatabase.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fkf.xml"));
      // Connect Timeout=1 makes attempts to reach a SQL server fail after one second.
      Shell = new Shell(new Settings { OnlineLicencing = onlineLicencing, ConnectionString = "Data Source=localhost;Initial Catalog=Firma;Integrated Security=True;Connect Timeout=1" }, output);
      Shell.Start();
    }

    public Shell Shell { get; }

    public string Run(params string[] commands)
    {
      // Clearing the buffer first makes Run return only the output of this call's commands.
      output.GetStringBuilder().Clear();
      // All commands go in as one input, so, for example, logon and install run in a single call
      // and their output is returned together.
      Shell.Run(new StringReader(string.Join("\n", commands)));
      return output.ToString();
    }

    public IEnumerable<DataRow> Rows(string table)
    {
      var data = CompanyDatabase.Current.Data;
      // Rows marked Deleted are filtered out here. The result is lazy and is evaluated when
      // enumerated.
      return data.Tables.Contains(table) ? data.Tables[table].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted) : Enumerable.Empty<DataRow>();
    }

    public DataRow Operation(string shortcut)
    {
      // Returns null when no operation has the shortcut, and throws if two operations share it.
      return Rows("Operations").SingleOrDefault(r => r["Shortcut"].ToString() == shortcut);
    }

    /// <summary>Skróty operacji zestawu uprawnień (roli) o podanym guidzie.</summary>
    public List<string> RoleOperations(string roleGuid)
    {
      // ToDictionary throws on a duplicate operation guid, and the lookup below throws if a role
      // row points to an operation that no longer exists.
      var operations = Rows("Operations").ToDictionary(r => new Guid(r["Guid"].ToString()), r => r["Shortcut"].ToString());
      // Guids are parsed on both sides, so the case of roleGuid does not matter. The ordinal sort
      // lets tests compare with fixed arrays.
      return Rows("RoleOperations").Where(r => new Guid(r["Role"].ToString()) == new Guid(roleGuid))
        .Select(r => operations[new Guid(r["Operation"].ToString())]).OrderBy(s => s, StringComparer.Ordinal).ToList();
    }

    /// <summary>Konwersja biznesowa modułu jednym krokiem przez kilka wersji (tak może ją wywołać aplikacja administracyjna).</summary>
    public IResult UpgradeModule(Version from, Version to)
    {
      var module = Shell.AdminModules.OfType<FKForteAdminModule>().Single();
      // The non-public instance method is found by name; if it were not found, upgrade would be
      // null and Invoke would throw.
      var upgrade = typeof(FKForteAdminModule).GetMethod("UpgradeModule", BindingFlags.NonPublic | BindingFlags.Instance);
      var args = new ModuleUpgradeParams(new CModuleVersion("FKF", from), new CModuleVersion("FKF", to), true);
      // Exceptions raised inside the method come out wrapped in TargetInvocationException.
      return (IResult)upgrade.Invoke(module, new object[] { args });
    }

    public List<SqlBatch> Log => CompanyDatabase.Current.Log;

    public void Dispose()
    {
      // Unprepares each admin module the shell holds.
      foreach (var module in Shell.AdminModules)
      {
        module.Unprepare();
      }
    }
  }
}
