using PrilaDex.HandelBusinessLayer.Enums;
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class ProfitabilityDataDTO
  {
    /// <summary>
    /// Id towaru.
    /// </summary>
    public Int32? ProductId { get; set; }                        

    /// <summary>
    /// Kod towaru.
    /// </summary>
    public String ProductCode { get; set; }                      

    /// <summary>
    /// Opis towaru.
    /// </summary>
    public String ProductDescription { get; set; }               

    /// <summary>
    /// Typ towaru.
    /// </summary>
    public ProductType ProductType { get; set; }                 

    /// <summary>
    /// Ilość.
    /// </summary>
    public Decimal Quantity { get; set; }                       

    /// <summary>
    /// Wartość netto.
    /// </summary>
    public Decimal ValueNetto { get; set; }                     

    /// <summary>
    /// Kod waluty.
    /// </summary>
    public String CurrencyCode { get; set; }                     

    /// <summary>
    /// Wartość wybranej waluty.
    /// </summary>
    public Decimal? CurrencyVale { get; set; }                   

    /// <summary>
    /// Cena.
    /// </summary>
    public Decimal Price { get; set; }

    /// <summary>
    /// Numer porządkowy.
    /// </summary>
    public Int32 OrdinalNumber { get; set; }              

    /// <summary>
    /// Jednostka miary.
    /// </summary>
    public String UnitOfMeasurement { get; set; }         

    /// <summary>
    /// Przelicznik jednostki miary.
    /// </summary>
    public Decimal ConversionFactorUoM { get; set; }       
  }
}
