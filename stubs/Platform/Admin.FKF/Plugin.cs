// Stand-in additions to the Forte administration application's module framework for the FKF module (004): the module's
// registration of its DAL plugin (ForteAdminModule.pluginRegistration) and the DAL plugin base members FKF's plugin
// overrides or calls (Lorvomex.Modules.DALPlugin.MSSQL.ForteAdminMSSQLServerDALPlugin): SensitiveUpgrade, ServedCommands /
// GetCommand (the reserved user-history trigger commands, built by PrepareUserHistoryTriggerCommand), FullTableNaming and
// ExecuteSqlScript (recorded in the company database's log like every script; on the SA connection it goes to the SQL
// Server of the start's connection string, localhost, where no server runs here).
namespace Lorvomex.Modules.Administration
{
  using Lorvomex.Common.DAL;

  public partial class ForteAdminModule
  {
    /// <summary>Rejestracja wtyczki DAL modułu (utworzonej przez CreatePluginInstance).</summary>
    protected IDALPluginRegistration pluginRegistration => new CDALPluginRegistration(Plugin);
  }
}

namespace Lorvomex.Modules.DALPlugin.MSSQL
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.Common;
  using System.Data.SqlClient;
  using System.Text.RegularExpressions;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.DAL;
  using Lorvomex.Common.Defs;

  public partial class ForteAdminMSSQLServerDALPlugin
  {
    private const string UserHistoryTriggerCommand = "SCTReservedCommand.CreateUserHistoryTrigger";

    /// <summary>Czy konwersja bazy modułu wymaga wyłącznego dostępu do bazy firmy.</summary>
    public virtual bool SensitiveUpgrade => false;

    /// <summary>Polecenia zastrzeżone, które wtyczka buduje sama (<see cref="GetCommand"/>).</summary>
    public virtual IList<string> ServedCommands => new List<string>();

    /// <summary>Buduje polecenie żądania: wyzwalacze historii użytkownika (insert, update, delete) z PrepareUserHistoryTriggerCommand.</summary>
    public virtual IResult GetCommand(IDALInternalRequest req, out DbCommand cmd, out CommandExecution exec, out bool closeConnection)
    {
      var result = new CResult("Polecenie " + req.CommandName);
      cmd = null;
      exec = CommandExecution.NonQuery;
      closeConnection = true;
      try
      {
        if (!ServedCommands.Contains(req.CommandName) || !req.CommandName.StartsWith(UserHistoryTriggerCommand, StringComparison.Ordinal))
        {
          return result.Add(new SCTException("Wtyczka nie obsługuje polecenia \"{0}\".", req.CommandName));
        }

        var cmdType = req.CommandName.Substring(UserHistoryTriggerCommand.Length).ToLowerInvariant();
        var tableIndex = req.Table.DataSet == null ? 0 : req.Table.DataSet.Tables.IndexOf(req.Table);
        cmd = new SqlCommand(PrepareUserHistoryTriggerCommand(cmdType, req.Table, tableIndex));
      }
      catch (Exception ex)
      {
        result.Add(ex);
      }

      return result;
    }

    protected virtual string PrepareUserHistoryTriggerCommand(string cmdType, DataTable table, int tableIndex)
    {
      return string.Empty;
    }

    /// <summary>Pełna nazwa tabeli encji: [schemat].[tabela], schemat z atrybutu DAL nadanego przy rejestracji encji.</summary>
    protected string FullTableNaming(DataTable table)
    {
      var attribute = table.ExtendedProperties["ExtendedAttribute"] as DALExtendedPropAttribute;
      return "[" + (attribute?.Schema ?? "dbo") + "].[" + table.TableName + "]";
    }

    /// <summary>
    /// Wykonuje skrypt SQL modułu: zapisany w dzienniku bazy firmy jak skrypty instalacji, a na połączeniu administratora
    /// (<paramref name="useSAConnection"/>) wysłany do serwera, partiami rozdzielonymi GO (<paramref name="splitOnGo"/>).
    /// </summary>
    protected IResult ExecuteSqlScript(string script, bool splitOnGo, bool ignoreErrors, bool useSAConnection)
    {
      var result = new CResult("Skrypt SQL" + (useSAConnection ? " na serwerze" : string.Empty));
      try
      {
        if (!useSAConnection)
        {
          CompanyDatabase.Current.Record("Script", GetType().Name, script);
          return result;
        }

        using (var connection = SAConnection)
        {
          var batches = splitOnGo ? Regex.Split(script ?? string.Empty, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase) : new[] { script };
          foreach (var batch in batches)
          {
            if (!string.IsNullOrWhiteSpace(batch))
            {
              using (var command = new SqlCommand(batch, connection))
              {
                command.ExecuteNonQuery();
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        if (!ignoreErrors)
        {
          result.Add(ex);
        }
      }

      return result;
    }
  }
}
