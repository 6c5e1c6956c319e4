using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class SalePositionDTO
  {
    /// <summary>
    /// Id pozycji.
    /// </summary>
    public Int32 Id { get; set; }
    
    /// <summary>
    /// Id dokumentu.
    /// </summary>
    public Int32? DocumentId { get; set; }                       

    /// <summary>
    /// Numer porządkowy.
    /// </summary>
    public Int16 Ordinal { get; set; }                           

    /// <summary>
    /// Identyfikator podmiotu, na którego wystawiony będzie dokument.
    /// </summary>
    public Int32? BuyerId { get; set; }                          

    /// <summary>
    /// Id towaru.
    /// </summary>
    public Int32? ProductId { get; set; }                        
       
    /// <summary>
    /// Symbol towaru.
    /// </summary>
    public String ProductShortcut { get; set; }                  

    /// <summary>
    /// Opis.
    /// </summary>
    public String Description { get; set; }                      

    /// <summary>
    /// PKWiU towaru.
    /// </summary>
    public String PKWiU { get; set; }                            

    /// <summary>
    /// Ilość.
    /// </summary>
    public Decimal Quantity { get; set; }                        

    /// <summary>
    /// Ilość ewidencyjna.
    /// </summary>
    public Decimal EvidenceQuantity { get; set; }                

    /// <summary>
    /// Jednostka miary.
    /// </summary>
    public String UnitOfMeasurement { get; set; }                

    /// <summary>
    /// Ewidencyjna jednostka miary.
    /// </summary>
    public String EvidenceUnitOfMeasurement { get; set; }        

    /// <summary>
    /// Id typu ceny.
    /// </summary>
    public Int32 PriceTypeId { get; set; }                       

    /// <summary>
    /// Cena z cennika.
    /// </summary>
    public Decimal PriceListPrice { get; set; }                  

    /// <summary>
    /// Cena z cennika w walucie.
    /// </summary>
    public Decimal PriceListPriceInCurrency { get; set; }        

    /// <summary>
    /// Cena.
    /// </summary>
    public Decimal Price { get; set; }                           

    /// <summary>
    /// Cena w walucie.
    /// </summary>
    public Decimal PriceInCurrency { get; set; }                 

    /// <summary>
    /// Rabat.
    /// </summary>
    public Decimal Discount { get; set; }                        

    /// <summary>
    /// Kwota rabatu w walucie.
    /// </summary>
    public Decimal DiscountAmountInCurrency { get; set; }        

    /// <summary>
    /// Id vat.
    /// </summary>
    public Int32? VatRateId { get; set; }                        

    /// <summary>
    /// Wartość netto.
    /// </summary>
    public Decimal Netto { get; set; }                           

    /// <summary>
    /// Wartość vat.
    /// </summary>
    public Decimal Vat { get; set; }                             

    /// <summary>
    /// Wartość netto w walucie.
    /// </summary>
    public Decimal NettoInCurrency { get; set; }                 

    /// <summary>
    /// Wartość brutto w walucie.
    /// </summary>
    public Decimal GrossInCurrency { get; set; }                 

    /// <summary>
    /// Typ rezerwacji.
    /// </summary>
    public Int16 ReservationType { get; set; }                   

    /// <summary>
    /// Odwrócone obciążenie.
    /// </summary>
    public Boolean ReverseCharge { get; set; }                   

    /// <summary>
    /// Wzorzec ksiegowania.
    /// </summary>
    public String AccountingPattern { get; set; }               

    /// <summary>
    /// Rejestr VAT.
    /// </summary>
    public Int32? VatRegister { get; set; }                      

    /// <summary>
    /// Kod JPK - V7
    /// </summary>
    public String JPK_V7 { get; set; }
  }
}
