// Stand-in for the company's SQL Server database that the Forte host opens: an in-memory DataSet (optionally read from an
// XML file with DataSet.ReadXml) plus the log of the SQL batches the modules' scripts would have executed.
namespace Lorvomex.Common.Company
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;

  public class SqlBatch
  {
    public SqlBatch(string set, string key, string text)
    {
      Set = set;
      Key = key;
      Text = text;
    }

    public string Set { get; }

    public string Key { get; }

    public string Text { get; }

    public override string ToString()
    {
      return Set + "/" + Key;
    }
  }

  public class CompanyDatabase
  {
    private static CompanyDatabase current = new CompanyDatabase();

    public CompanyDatabase() : this(new DataSet("Firma"))
    {
    }

    public CompanyDatabase(DataSet data)
    {
      Data = data;
    }

    /// <summary>Baza firmy, na której pracuje host (jedna naraz, jak otwarta firma w aplikacji).</summary>
    public static CompanyDatabase Current
    {
      get => current;
      set => current = value ?? new CompanyDatabase();
    }

    public DataSet Data { get; }

    public List<SqlBatch> Log { get; } = new List<SqlBatch>();

    public static CompanyDatabase Load(string xmlPath)
    {
      var data = new DataSet("Firma");
      data.ReadXml(xmlPath, XmlReadMode.InferTypedSchema);
      return new CompanyDatabase(data);
    }

    public void Record(string set, string key, string text)
    {
      Log.Add(new SqlBatch(set, key, text));
    }

    /// <summary>Tabela o podanej nazwie; tworzona pusta, gdy jej nie ma.</summary>
    public DataTable Table(string name)
    {
      return Data.Tables.Contains(name) ? Data.Tables[name] : Data.Tables.Add(name);
    }

    public IEnumerable<SqlBatch> LoggedFrom(string set)
    {
      return Log.Where(b => string.Equals(b.Set, set, StringComparison.OrdinalIgnoreCase));
    }
  }
}
