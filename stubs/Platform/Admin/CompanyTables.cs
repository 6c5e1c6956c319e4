// Stand-in helper for the Forte platform's own tables in the company database (operations, element kinds, roles,
// dictionaries, elements, classifications, dimensions, config entries, module versions ...): each is a DataTable in
// CompanyDatabase.Current.Data, created with its columns on first use (or read from the company XML file).
namespace Lorvomex.Common.Company
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Globalization;
  using System.Linq;
  using Lorvomex.Common.Defs;

  internal static class CompanyTables
  {
    /// <summary>Tabela bazy firmy z podanymi kolumnami (brakujące kolumny są dodawane jako tekstowe).</summary>
    public static DataTable Get(string name, params string[] columns)
    {
      var table = CompanyDatabase.Current.Table(name);
      if (columns.Any(c => table.Columns.Contains(c) && table.Columns[c].DataType != typeof(string)))
      {
        table = AsText(table);
      }

      foreach (var column in columns)
      {
        if (!table.Columns.Contains(column))
        {
          table.Columns.Add(column, typeof(string));
        }
      }

      return table;
    }

    /// <summary>
    /// Zamienia tabelę wczytaną z pliku XML (typy kolumn odgadnięte z wartości, np. Byte dla "1") na tabelę kolumn
    /// tekstowych o tych samych wierszach, jak je przechowują tabele platformy.
    /// </summary>
    private static DataTable AsText(DataTable typed)
    {
      var text = new DataTable(typed.TableName);
      foreach (DataColumn column in typed.Columns)
      {
        text.Columns.Add(column.ColumnName, typeof(string));
      }

      foreach (var row in typed.Rows())
      {
        text.Rows.Add(typed.Columns.Cast<DataColumn>().Select(c => (object)row.Str(c.ColumnName) ?? DBNull.Value).ToArray());
      }

      var data = CompanyDatabase.Current.Data;
      data.Tables.Remove(typed);
      data.Tables.Add(text);
      return text;
    }

    public static string Str(this DataRow row, string column)
    {
      if (!row.Table.Columns.Contains(column) || row.IsNull(column))
      {
        return null;
      }

      var value = row[column];
      return value is IFormattable formattable ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
    }

    public static Guid GuidOf(this DataRow row, string column)
    {
      return Guid.TryParse(row.Str(column), out var guid) ? guid : Guid.Empty;
    }

    public static int Int(this DataRow row, string column)
    {
      return int.TryParse(row.Str(column), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;
    }

    public static bool Bool(this DataRow row, string column)
    {
      var text = row.Str(column);
      return string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || text == "1";
    }

    public static void Set(this DataRow row, string column, object value)
    {
      if (!row.Table.Columns.Contains(column))
      {
        row.Table.Columns.Add(column, typeof(string));
      }

      if (value == null)
      {
        row[column] = DBNull.Value;
      }
      else if (row.Table.Columns[column].DataType == typeof(string))
      {
        row[column] = value is Guid guid ? guid.ToString("D")
          : value is IFormattable formattable ? formattable.ToString(null, CultureInfo.InvariantCulture)
          : value.ToString();
      }
      else
      {
        row[column] = Convert.ChangeType(value is Guid g ? (object)g.ToString("D") : value, row.Table.Columns[column].DataType, CultureInfo.InvariantCulture);
      }
    }

    public static IEnumerable<DataRow> Rows(this DataTable table)
    {
      return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
    }

    public static DataRow FindByGuid(this DataTable table, Guid guid, string column = "Guid")
    {
      return guid == Guid.Empty ? null : table.Rows().FirstOrDefault(r => r.GuidOf(column) == guid);
    }

    public static DataRow FindByInt(this DataTable table, int id, string column = "IntId")
    {
      return table.Rows().FirstOrDefault(r => r.Int(column) == id);
    }

    /// <summary>Wiersz o identyfikatorze: po guidzie, a gdy go nie ma - po kluczu liczbowym (null dla pustego).</summary>
    public static DataRow FindById(this DataTable table, IIdentifier id)
    {
      if (CIdentifier.IsNullOrEmpty(id))
      {
        return null;
      }

      return id.GuidId != Guid.Empty ? table.FindByGuid(id.GuidId) : table.FindByInt(id.IntId);
    }

    /// <summary>Następny wolny klucz liczbowy tabeli (jak kolumna IDENTITY).</summary>
    public static int NextId(this DataTable table, string column = "IntId")
    {
      return table.Rows().Select(r => r.Int(column)).DefaultIfEmpty(0).Max() + 1;
    }

    /// <summary>Dodaje wiersz o podanym guidzie (nowym, gdy pusty) i następnym wolnym kluczu liczbowym.</summary>
    public static DataRow AddKeyed(this DataTable table, Guid guid)
    {
      var row = table.NewRow();
      row.Set("Guid", guid == Guid.Empty ? Guid.NewGuid() : guid);
      row.Set("IntId", table.NextId());
      table.Rows.Add(row);
      return row;
    }

    public static void RemoveWhere(this DataTable table, Func<DataRow, bool> predicate)
    {
      foreach (var row in table.Rows().Where(predicate).ToList())
      {
        table.Rows.Remove(row);
      }
    }
  }
}
