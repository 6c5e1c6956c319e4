// Stand-in for the full company data of the platform's company data service (PrilaDex.Company.Interfaces.Services,
// GetFullCompanyData): name, NIP and address read from the company database's "CompanyData" table.
namespace PrilaDex.Company.Interfaces.DTO
{
  public partial class Address
  {
    public string City { get; set; }

    public string PostCode { get; set; }

    public string Street { get; set; }

    public string HouseNo { get; set; }

    public string ApartmentNo { get; set; }
  }

  public partial class FullCompanyData
  {
    public string Name { get; set; }

    public string Nip { get; set; }

    public Address Address { get; set; }
  }
}

namespace PrilaDex.Company.Interfaces.Services
{
  using System.Collections.Generic;
  using System.Data;
  using Lorvomex.Common.Company;
  using PrilaDex.Company.Interfaces.DTO;

  public partial interface ICompanyDataService
  {
    List<FullCompanyData> GetFullCompanyData();
  }

  public partial class CompanyDataService
  {
    public List<FullCompanyData> GetFullCompanyData()
    {
      var result = new List<FullCompanyData>();
      foreach (DataRow row in CompanyDatabase.Current.Table(TableName).Rows)
      {
        result.Add(new FullCompanyData
        {
          Name = Read(row, "Name"),
          Nip = Read(row, "Nip"),
          Address = new Address
          {
            City = Read(row, "City"),
            PostCode = Read(row, "PostCode"),
            Street = Read(row, "Street"),
            HouseNo = Read(row, "HouseNo"),
            ApartmentNo = Read(row, "ApartmentNo")
          }
        });
      }

      return result;
    }

    private static string Read(DataRow row, string column)
    {
      return row.Table.Columns.Contains(column) && !row.IsNull(column) ? row[column].ToString() : null;
    }
  }
}
