/*
 * Holds company details for a report: name, NIP, street, house and apartment numbers, postal code,
 * city, country, bank account and bank name, BDO number and a document id. Each one is labelled
 * through its DisplayName attribute.
 */
using System.ComponentModel;

namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
  public class CompanyDtoForReport
  {
    [DisplayName("Nazwa")]
    public string Name { get; set; }


    [DisplayName("NIP")]
    public string Nip { get; set; }

    [DisplayName("Ulica")]
    public string Street { get; set; }

    [DisplayName("Numer domu")]
    public string HouseNo { get; set; }

    [DisplayName("Numer lokalu")]
    public string ApartmentNo { get; set; }

    [DisplayName("Kod pocztowy")]
    public string PostalCode { get; set; }

    [DisplayName("Miejscowość")]
    public string City { get; set; }

    [DisplayName("Kraj")]
    public string Country { get; set; }

    [DisplayName("Numer konta")]
    public string AccountNo { get; set; }

    [DisplayName("Nazwa banku")]
    public string BankName { get; set; }

    [DisplayName("Numer BDO")]
    public string Bdo { get; set; }

    /// <summary>
    /// Id is an int and stays 0 when not set.
    /// </summary>
    [DisplayName("Id dokumentu")]
    public int Id { get; set; }
  }
}
