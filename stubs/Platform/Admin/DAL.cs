// Stand-in for the Forte platform's data access layer (Lorvomex.Common.DAL: DALFExec, DALFRegistration, DALMaker,
// CDALRequest and its parts): requests run against the in-memory company database - reads filter and copy its tables,
// SCTReservedCommandSave writes rows back, the modules' LocalCommands and the reserved view commands are recorded in the
// company database's log (no SQL Server here).
namespace Lorvomex.Common.DAL
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Modules.DALPlugin.MSSQL;

  public partial interface IDALPlugin
  {
  }

  public partial interface IModuleIndexesSettings
  {
    List<string> IndexesSettings { get; }
  }

  public partial interface IDALResult : IResult
  {
    DataSet ResultDataSet { get; }
  }

  public partial class CDALResult : CResult, IDALResult
  {
    public CDALResult(string name) : base(name)
    {
    }

    public DataSet ResultDataSet { get; set; }
  }

  public partial class DALParameter
  {
    public DALParameter(string parameterName, DbType dbType, object value)
      : this(parameterName, dbType, value, ParameterDirection.Input)
    {
    }

    public DALParameter(string parameterName, DbType dbType, object value, ParameterDirection direction)
    {
      ParameterName = parameterName;
      DbType = dbType;
      Value = value;
      Direction = direction;
    }

    public string ParameterName { get; }

    public DbType DbType { get; }

    public object Value { get; set; }

    public ParameterDirection Direction { get; }

    public override string ToString()
    {
      return "@" + ParameterName + "=" + (Value is IEnumerable values && !(Value is string) ? string.Join(",", values.Cast<object>()) : Value);
    }
  }

  public partial class DALParameterCollection : List<DALParameter>
  {
  }

  public partial interface IJoinCriteria
  {
  }

  public partial interface IOrderedCol
  {
    DataColumn Column { get; }
  }

  public partial class COrderedCol : IOrderedCol
  {
    public COrderedCol(DataTable table, DataColumn column)
    {
      Table = table;
      Column = column;
    }

    public DataTable Table { get; }

    public DataColumn Column { get; }
  }

  public partial class CResultColumn
  {
    public CResultColumn(DataColumn column, string alias)
    {
      Column = column;
      Alias = alias;
    }

    public DataColumn Column { get; }

    public string Alias { get; }
  }

  public enum SSOperationType
  {
    In
  }

  public partial class CCondition
  {
    public CCondition(DataColumn column, SSOperationType operation, object value)
    {
      Column = column;
      Operation = operation;
      Value = value;
    }

    public DataColumn Column { get; }

    public SSOperationType Operation { get; }

    public object Value { get; }

    /// <summary>Czy wiersz tabeli bazy firmy spełnia warunek (porównanie tekstowe wartości).</summary>
    internal bool Matches(DataRow row)
    {
      var actual = row.Str(Column.ColumnName);
      var values = Value is IEnumerable list && !(Value is string) ? list.Cast<object>() : new[] { Value };
      return values.Any(v => string.Equals(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), actual, StringComparison.OrdinalIgnoreCase));
    }
  }

  public partial class CDALRequest
  {
    public CDALRequest(string commandName, DataTable table, params DALParameter[] parameters)
    {
      CommandName = commandName;
      Table = table;
      Parameters.AddRange(parameters ?? new DALParameter[0]);
    }

    public CDALRequest(string commandName, DataTable table, CResultColumn[] resultColumns, IJoinCriteria[] joins, CCondition[] conditions,
                       IOrderedCol[] orderedColumns, object groupBy, object having)
    {
      CommandName = commandName;
      Table = table;
      ResultColumns = resultColumns;
      Joins = joins ?? new IJoinCriteria[0];
      Conditions = conditions ?? new CCondition[0];
      OrderedColumns = orderedColumns ?? new IOrderedCol[0];
    }

    public string CommandName { get; }

    public DataTable Table { get; }

    public DALParameterCollection Parameters { get; } = new DALParameterCollection();

    public bool CreateParametersForColumns { get; set; } = true;

    public CResultColumn[] ResultColumns { get; }

    public IJoinCriteria[] Joins { get; } = new IJoinCriteria[0];

    public CCondition[] Conditions { get; internal set; } = new CCondition[0];

    public IOrderedCol[] OrderedColumns { get; } = new IOrderedCol[0];

    public static CResultColumn[] GetResCols(params CResultColumn[] columns)
    {
      return columns;
    }
  }

  public static partial class DALMaker
  {
    /// <summary>Odczyt do podanej tabeli wierszy tabeli bazy firmy o tej samej nazwie, spełniających warunek.</summary>
    public static CDALRequest MakeReadRequest(DataTable table, CCondition condition)
    {
      return new CDALRequest(null, table) { Conditions = new[] { condition } };
    }
  }

  public static partial class DALFRegistration
  {
    internal const string SaveCommand = "SCTReservedCommandSave";
    internal const string DropViewCommand = "SCTReservedCommandDropView";
    internal const string CreateViewCommand = "SCTReservedCommandCreateView";

    private static readonly List<ForteAdminMSSQLServerDALPlugin> plugins = new List<ForteAdminMSSQLServerDALPlugin>();

    internal static IEnumerable<ForteAdminMSSQLServerDALPlugin> Plugins => plugins;

    /// <summary>Rejestruje tabele zbioru jako encje bazy firmy (tworzy w niej brakujące tabele o tym schemacie).</summary>
    public static IResult RegisterEntitiesDefault(DataSet dataSet, bool replace)
    {
      var result = new CResult("Rejestracja encji " + dataSet?.DataSetName);
      try
      {
        var entities = CompanyTables.Get("Entities", "Name", "DataSet");
        foreach (DataTable table in dataSet.Tables)
        {
          var company = CompanyDatabase.Current.Data;
          if (!company.Tables.Contains(table.TableName))
          {
            company.Tables.Add(table.Clone());
          }
          else
          {
            foreach (DataColumn column in table.Columns)
            {
              if (!company.Tables[table.TableName].Columns.Contains(column.ColumnName))
              {
                company.Tables[table.TableName].Columns.Add(column.ColumnName, column.DataType);
              }
            }
          }

          var row = entities.Rows().FirstOrDefault(r => r.Str("Name") == table.TableName);
          if (row == null)
          {
            row = entities.NewRow();
            row.Set("Name", table.TableName);
            entities.Rows.Add(row);
          }

          row.Set("DataSet", dataSet.DataSetName);
        }
      }
      catch (Exception ex)
      {
        result.Add(ex);
      }

      return result;
    }

    public static IResult CommandExists(string entity, string command, out bool exists)
    {
      exists = command == SaveCommand || command == DropViewCommand || command == CreateViewCommand || plugins.Any(p => p.TryGetLocalCommand(command, out _));
      return new CResult("CommandExists");
    }

    internal static IResult RegisterPlugin(ForteAdminMSSQLServerDALPlugin plugin)
    {
      if (!plugins.Contains(plugin))
      {
        plugins.Add(plugin);
      }

      return new CResult("Rejestracja wtyczki DAL modułu " + plugin.ModuleCode);
    }
  }

  public static partial class DALFExec
  {
    public static IDALResult ExecuteCmd(string command, DataTable table)
    {
      return ExecuteCmd(new CDALRequest(command, table));
    }

    public static IDALResult ExecuteCmd(CDALRequest request)
    {
      var result = new CDALResult("DAL: " + (request.CommandName ?? "odczyt"));
      try
      {
        if (ExecuteServed(request, result)) { } else if (request.CommandName == null)
        {
          result.ResultDataSet = request.ResultColumns != null ? JoinRead(request) : Read(request);
        }
        else if (request.CommandName == DALFRegistration.SaveCommand)
        {
          Save(request.Table);
        }
        else if (request.CommandName == DALFRegistration.DropViewCommand)
        {
          var view = request.Parameters.FirstOrDefault(p => p.ParameterName == "viewName")?.Value as string;
          CompanyTables.Get("Views", "Name").RemoveWhere(r => r.Str("Name") == view);
          CompanyDatabase.Current.Record("DAL", request.CommandName, "DROP VIEW " + view);
        }
        else if (request.CommandName == DALFRegistration.CreateViewCommand)
        {
          var view = request.Parameters.FirstOrDefault(p => p.ParameterName == "viewName")?.Value as string;
          var views = CompanyTables.Get("Views", "Name", "Entity");
          views.RemoveWhere(r => r.Str("Name") == view);
          var row = views.NewRow();
          row.Set("Name", view);
          row.Set("Entity", request.Table.TableName);
          views.Rows.Add(row);
          CompanyDatabase.Current.Record("DAL", request.CommandName, "CREATE VIEW " + view + " (" + request.Table.TableName + ")");
        }
        else
        {
          string text = null;
          if (!DALFRegistration.Plugins.Any(p => p.TryGetLocalCommand(request.CommandName, out text)))
          {
            throw new SCTException("Nie odnaleziono polecenia \"{0}\".", request.CommandName);
          }

          var parameters = string.Join(" ", request.Parameters);
          CompanyDatabase.Current.Record("LocalCommands", request.CommandName, parameters.Length == 0 ? text : text + " -- " + parameters);
        }
      }
      catch (Exception ex)
      {
        result.Add(ex);
      }

      return result;
    }

    private static IEnumerable<DataRow> Source(string tableName, IEnumerable<CCondition> conditions)
    {
      if (!CompanyDatabase.Current.Data.Tables.Contains(tableName))
      {
        return Enumerable.Empty<DataRow>();
      }

      return CompanyDatabase.Current.Data.Tables[tableName].Rows().Where(r => conditions.All(c => c.Matches(r)));
    }

    /// <summary>Odczyt wierszy do tabeli żądania (jak DataAdapter.Fill).</summary>
    private static DataSet Read(CDALRequest request)
    {
      var target = request.Table;
      target.Clear();
      foreach (var source in Source(target.TableName, request.Conditions))
      {
        var row = target.NewRow();
        foreach (DataColumn column in target.Columns)
        {
          var value = source.Str(column.ColumnName);
          row[column] = value == null ? DBNull.Value : Convert.ChangeType(value, column.DataType, System.Globalization.CultureInfo.InvariantCulture);
        }

        target.Rows.Add(row);
      }

      target.AcceptChanges();
      return target.DataSet;
    }

    /// <summary>Zapis zmienionych wierszy tabeli do bazy firmy (klucz: kolumna id).</summary>
    private static void Save(DataTable table)
    {
      var company = CompanyTables.Get(table.TableName);
      var changed = 0;
      foreach (DataRow row in table.Rows)
      {
        if (row.RowState != DataRowState.Modified && row.RowState != DataRowState.Added)
        {
          continue;
        }

        var id = row["id"].ToString();
        var target = company.Rows().FirstOrDefault(r => r.Str("id") == id);
        if (target == null)
        {
          target = company.NewRow();
          company.Rows.Add(target);
        }

        foreach (DataColumn column in table.Columns)
        {
          target.Set(column.ColumnName, row.IsNull(column) ? null : row[column]);
        }

        changed++;
      }

      table.AcceptChanges();
      CompanyDatabase.Current.Record("DAL", DALFRegistration.SaveCommand, "UPDATE " + table.TableName + " (" + changed + " wierszy)");
    }
  }
}
