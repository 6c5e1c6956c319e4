// Stand-in additions to the Forte platform's data access layer (Lorvomex.Common.DAL) for the FKF module (004): the request
// forms it builds (joined reads, parameterised local commands, stored requests), the data reader of a command's result,
// entity registration for a plugin with the reserved commands the plugin serves itself (GetCommand), and the flags
// DatabaseCreatingScope / FDatabase. Joined reads run over the company database's tables; the commands a plugin serves
// are built by the plugin and recorded in the company database's log, like every other batch.
namespace Lorvomex.Common.DAL
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.StructTree.Struct;
  using Lorvomex.Modules.DALPlugin.MSSQL;

  public enum SSJoinType
  {
    Inner
  }

  public enum CommandExecution
  {
    NonQuery
  }

  [Serializable]
  public partial class DALException : SCTException
  {
    public DALException(string message) : base(message)
    {
    }
  }

  /// <summary>Baza firmy jest właśnie zakładana (skrypty tworzenia bazy w toku).</summary>
  public static partial class DatabaseCreatingScope
  {
    public static bool Creating { get; set; }
  }

  /// <summary>Aplikacja administracyjna przetwarza bazę firmy (instalacja, konwersja).</summary>
  public static partial class FDatabase
  {
    public static bool Processing { get; set; }
  }

  public partial interface IDALPluginRegistration
  {
    IDALPlugin Instance { get; }
  }

  public partial class CDALPluginRegistration : IDALPluginRegistration
  {
    public CDALPluginRegistration(IDALPlugin instance)
    {
      Instance = instance;
    }

    public IDALPlugin Instance { get; }
  }

  /// <summary>Żądanie przekazane wtyczce, która sama buduje polecenie (GetCommand).</summary>
  public partial interface IDALInternalRequest
  {
    string CommandName { get; }

    DataTable Table { get; }
  }

  public partial class CDALInternalRequest : IDALInternalRequest
  {
    public CDALInternalRequest(string commandName, DataTable table)
    {
      CommandName = commandName;
      Table = table;
    }

    public string CommandName { get; }

    public DataTable Table { get; }
  }

  public partial class DALParameter
  {
    public DALParameter(string parameterName, DbType dbType, object value, ParameterDirection direction, bool isNullable)
      : this(parameterName, dbType, value, direction)
    {
      IsNullable = isNullable;
    }

    public bool IsNullable { get; }
  }

  public partial class CCondition
  {
    public CCondition(DataColumn column, object value)
      : this(column, SSOperationType.In, value)
    {
    }
  }

  public partial class CResultColumn
  {
    public CResultColumn(DataColumn column)
      : this(column, null)
    {
    }
  }

  public partial class CJoinCriteria : IJoinCriteria
  {
    public CJoinCriteria(DataTable left, DataTable right, DataColumn[] leftColumns, DataColumn[] rightColumns, SSJoinType joinType)
    {
      Left = left;
      Right = right;
      LeftColumns = leftColumns;
      RightColumns = rightColumns;
      JoinType = joinType;
    }

    public DataTable Left { get; }

    public DataTable Right { get; }

    public DataColumn[] LeftColumns { get; }

    public DataColumn[] RightColumns { get; }

    public SSJoinType JoinType { get; }
  }

  public partial class CDALRequest
  {
    public CDALRequest(string commandName, DataTable table, CResultColumn[] resultColumns, IJoinCriteria[] joins, CCondition[] conditions,
                       IOrderedCol[] orderedColumns, object groupBy, object having, object top)
      : this(commandName, table, resultColumns, joins, conditions, orderedColumns, groupBy, having)
    {
    }

    /// <summary>Żądanie odczytu kolumn (do zapamiętania pod nazwą, <see cref="DALFExec.StoreRequest"/>).</summary>
    public CDALRequest(CResultColumn[] resultColumns, CCondition[] conditions)
      : this(null, null, resultColumns, null, conditions, null, null, null)
    {
    }
  }

  public partial interface IDALResult
  {
    DALDataReader DataReader { get; }
  }

  public partial class CDALResult
  {
    public DALDataReader DataReader { get; set; }
  }

  /// <summary>Czytnik wierszy wyniku polecenia (po jednym wierszu, kolumny po numerze).</summary>
  public partial class DALDataReader : IDisposable
  {
    private readonly DataTable table;
    private int position = -1;

    public DALDataReader(DataTable table)
    {
      this.table = table;
    }

    public bool HasRows => table.Rows.Count > 0;

    public object this[int column] => table.Rows[position][column];

    public bool Read()
    {
      return ++position < table.Rows.Count;
    }

    public void Dispose()
    {
    }
  }

  public static partial class DALFRegistration
  {
    private static readonly Dictionary<string, ForteAdminMSSQLServerDALPlugin> entityPlugins = new Dictionary<string, ForteAdminMSSQLServerDALPlugin>();

    public static IResult RegisterEntitiesDefault(DataSet dataSet)
    {
      return RegisterEntitiesDefault(dataSet, false);
    }

    /// <summary>
    /// Rejestruje tabele zbioru jako encje obsługiwane przez wtyczki modułu: tabela dostaje atrybut DAL ze schematem
    /// (klasyfikacja: jej przedrostek tabel), polecenia zastrzeżone encji buduje wtyczka.
    /// </summary>
    public static IResult RegisterEntities(DataSet dataSet, bool replace, bool createTables, IDALPluginRegistration[] registrations)
    {
      var result = new CResult("Rejestracja encji " + dataSet?.DataSetName);
      try
      {
        result.Check(RegisterEntitiesDefault(dataSet, replace));
        var plugin = registrations?.Select(r => r?.Instance).OfType<ForteAdminMSSQLServerDALPlugin>().FirstOrDefault();
        foreach (DataTable table in dataSet.Tables)
        {
          var clasification = FClasifications.Table.Rows().FirstOrDefault(r => r.Str("TableName") == table.TableName);
          table.ExtendedProperties["ExtendedAttribute"] = new DALExtendedPropAttribute(clasification?.Str("TableNamePrefix") ?? "dbo");
          if (plugin != null)
          {
            entityPlugins[table.TableName] = plugin;
          }
        }
      }
      catch (Exception ex)
      {
        result.Add(ex);
      }

      return result;
    }

    /// <summary>Dodaje encji polecenie (polecenie zastrzeżone buduje wtyczka, która zarejestrowała encję).</summary>
    public static IResult AddCommand(string entity, string command)
    {
      var result = new CResult("Dodanie polecenia " + command + " encji " + entity);
      var commands = CompanyTables.Get("EntityCommands", "Entity", "Command");
      if (!commands.Rows().Any(r => r.Str("Entity") == entity && r.Str("Command") == command))
      {
        var row = commands.NewRow();
        row.Set("Entity", entity);
        row.Set("Command", command);
        commands.Rows.Add(row);
      }

      return result;
    }

    /// <summary>Wtyczka, która sama buduje polecenie encji (dodane przez AddCommand i wymienione w jej ServedCommands).</summary>
    internal static ForteAdminMSSQLServerDALPlugin ServingPlugin(string entity, string command)
    {
      if (entity == null || !entityPlugins.TryGetValue(entity, out var plugin) || !plugin.ServedCommands.Contains(command))
      {
        return null;
      }

      return CompanyTables.Get("EntityCommands", "Entity", "Command").Rows().Any(r => r.Str("Entity") == entity && r.Str("Command") == command)
        ? plugin
        : null;
    }
  }

  public static partial class DALFExec
  {
    /// <summary>Zapamiętuje żądanie odczytu pod nazwą w schemacie bazy firmy (tabela StoredRequests).</summary>
    public static IResult StoreRequest(string name, string schema, CDALRequest request)
    {
      var result = new CResult("Zapamiętanie żądania " + schema + "." + name);
      try
      {
        var columns = string.Join(", ", request.ResultColumns.Select(c => c.Column.Table.TableName + "." + c.Column.ColumnName
                                                                         + (c.Alias == null ? string.Empty : " AS " + c.Alias)));
        var stored = CompanyTables.Get("StoredRequests", "Name", "Schema", "Columns");
        stored.RemoveWhere(r => r.Str("Name") == name && r.Str("Schema") == schema);
        var row = stored.NewRow();
        row.Set("Name", name);
        row.Set("Schema", schema);
        row.Set("Columns", columns);
        stored.Rows.Add(row);
        CompanyDatabase.Current.Record("DAL", "StoreRequest", "[" + schema + "].[" + name + "]: " + columns);
      }
      catch (Exception ex)
      {
        result.Add(ex);
      }

      return result;
    }

    /// <summary>Żądania, które obsługuje ta część: polecenia budowane przez wtyczkę encji.</summary>
    private static bool ExecuteServed(CDALRequest request, CDALResult result)
    {
      var plugin = DALFRegistration.ServingPlugin(request.Table?.TableName, request.CommandName);
      if (plugin == null)
      {
        return false;
      }

      if (!result.Check(plugin.GetCommand(new CDALInternalRequest(request.CommandName, request.Table), out var command, out _, out _)).Error)
      {
        CompanyDatabase.Current.Record("DAL", request.CommandName, command.CommandText);
      }

      return true;
    }

    /// <summary>
    /// Odczyt kolumn wynikowych (z aliasami) do tabeli "LastJoinRead": z tabeli bazy firmy pierwszej kolumny albo ze
    /// złączonych tabel (złączenia wewnętrzne po równości kolumn).
    /// </summary>
    private static DataSet JoinRead(CDALRequest request)
    {
      var joins = request.Joins.Cast<CJoinCriteria>().ToList();
      var first = joins.Count > 0 ? joins[0].Left.TableName : request.ResultColumns[0].Column.Table.TableName;
      IEnumerable<Dictionary<string, DataRow>> rows = Source(first, new CCondition[0])
        .Select(r => new Dictionary<string, DataRow> { { first, r } }).ToList();
      foreach (var join in joins)
      {
        rows = rows.SelectMany(joined => Source(join.Right.TableName, new CCondition[0])
            .Where(r => join.LeftColumns.Select((c, i) => joined[join.Left.TableName].Str(c.ColumnName) == r.Str(join.RightColumns[i].ColumnName)).All(equal => equal))
            .Select(r => new Dictionary<string, DataRow>(joined) { { join.Right.TableName, r } }))
          .ToList();
      }

      rows = rows.Where(joined => request.Conditions.All(c => c.Matches(joined[c.Column.Table.TableName])));
      foreach (var order in request.OrderedColumns.Reverse())
      {
        rows = rows.OrderBy(joined => joined[order.Column.Table.TableName].Str(order.Column.ColumnName), StringComparer.Ordinal);
      }

      var table = new DataTable("LastJoinRead");
      foreach (var column in request.ResultColumns)
      {
        table.Columns.Add(column.Alias ?? column.Column.ColumnName, column.Column.DataType);
      }

      foreach (var joined in rows)
      {
        var row = table.NewRow();
        for (var i = 0; i < request.ResultColumns.Length; i++)
        {
          var column = request.ResultColumns[i].Column;
          var value = joined[column.Table.TableName].Str(column.ColumnName);
          row[i] = value == null ? DBNull.Value : Convert.ChangeType(value, table.Columns[i].DataType, System.Globalization.CultureInfo.InvariantCulture);
        }

        table.Rows.Add(row);
      }

      var dataSet = new DataSet();
      dataSet.Tables.Add(table);
      return dataSet;
    }
  }
}

namespace Lorvomex.Common.Defs
{
  using System;
  using System.Collections.Generic;

  /// <summary>Atrybut DAL encji: schemat jej tabeli w bazie firmy.</summary>
  [AttributeUsage(AttributeTargets.Class)]
  public partial class DALExtendedPropAttribute : Attribute
  {
    public DALExtendedPropAttribute(string schema)
    {
      Schema = schema;
    }

    public string Schema { get; }
  }

  public partial class CResult
  {
    public IEnumerable<Exception> Exceptions => Errors;
  }
}
