// Stand-in for the Forte platform's company data service (PrilaDex.Company.Interfaces.Services.ICompanyDataService):
// the open company's data, kept in the company database's "CompanyData" table, and the event raised when it changes
// (here: the company's link to the Lorvomex cloud, ArchCompanyId).
namespace PrilaDex.Company.Interfaces
{
  public partial class CompanyData
  {
    public string ArchCompanyId { get; set; }
  }
}

namespace PrilaDex.Company.Interfaces.Events
{
  using System;

  public partial class CompanyDataChangedEventArgs : EventArgs
  {
    public CompanyDataChangedEventArgs(CompanyData oldVersion, CompanyData newVersion)
    {
      OldVersion = oldVersion;
      NewVersion = newVersion;
    }

    public CompanyData OldVersion { get; }

    public CompanyData NewVersion { get; }
  }
}

namespace PrilaDex.Company.Interfaces.Services
{
  using System;
  using System.Data;
  using Lorvomex.Common.Company;
  using PrilaDex.Company.Interfaces.Events;

  public partial interface ICompanyDataService
  {
    event EventHandler<CompanyDataChangedEventArgs> CompanyDataChanged;

    CompanyData GetCompanyData();
  }

  public partial class CompanyDataService : ICompanyDataService
  {
    public const string TableName = "CompanyData";

    public event EventHandler<CompanyDataChangedEventArgs> CompanyDataChanged;

    public CompanyData GetCompanyData()
    {
      var table = CompanyDatabase.Current.Table(TableName);
      var row = table.Rows.Count > 0 ? table.Rows[0] : null;
      var archCompanyId = row != null && table.Columns.Contains("ArchCompanyId") && !row.IsNull("ArchCompanyId")
        ? row["ArchCompanyId"].ToString()
        : null;
      return new CompanyData { ArchCompanyId = string.IsNullOrEmpty(archCompanyId) ? null : archCompanyId };
    }

    /// <summary>Zapisuje dane firmy i powiadamia o zmianie.</summary>
    public void SaveCompanyData(CompanyData data)
    {
      var old = GetCompanyData();
      var table = CompanyDatabase.Current.Table(TableName);
      if (!table.Columns.Contains("ArchCompanyId"))
      {
        table.Columns.Add("ArchCompanyId", typeof(string));
      }

      var row = table.Rows.Count > 0 ? table.Rows[0] : table.Rows.Add();
      row["ArchCompanyId"] = (object)data.ArchCompanyId ?? DBNull.Value;
      CompanyDataChanged?.Invoke(this, new CompanyDataChangedEventArgs(old, GetCompanyData()));
    }
  }
}
