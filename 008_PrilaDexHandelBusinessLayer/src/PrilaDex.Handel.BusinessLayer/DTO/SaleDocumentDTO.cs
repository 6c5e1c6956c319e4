using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class SaleDocumentDTO
  {
    /// <summary>
    /// Id dokumentu.
    /// </summary>
    public Int32 Id { get; set; }

    /// <summary>
    /// Dokument aktywny.
    /// </summary>
    public Boolean IsActive { get; set; }            

    /// <summary>
    /// Typ definicji dokumentu.
    /// </summary>
    public Int16 BaseType { get; set; }  

    /// <summary>
    /// Skrót dokumentu.
    /// </summary>
    public String DocumentTypeShortcut { get; set; }

        /// <summary>
        /// Skrót numeracji.
        /// </summary>
    public String NumerationShortcut { get; set; }
    
    /// <summary> 
    /// Numer dokumentu w numeracji.
    /// </summary>
    public Int32 NumberInNumeration { get; set; }
    
    /// <summary>
    /// Okres.
    /// </summary>
    public Int16 Period { get; set; }   

    /// <summary>
    /// Id numeracji z działu.
    /// </summary>
    public Int32 NumerationDepartmentId { get; set; }   

    /// <summary>
    /// Id rodzaju dokumentu.
    /// </summary>
    public Int32? KindId { get; set; }         

    /// <summary>
    /// Id katalogu.
    /// </summary>
    public Int32? CatalogId { get; set; }             
    
    /// <summary>
    /// Tag.
    /// </summary>
    public Int16 Tag { get; set; }                          

    /// <summary>
    /// Numer dokumentu.
    /// </summary>
    public String DocumentNumber { get; set; }         

    /// <summary>
    /// Nazwa dokumentu.
    /// </summary>
    public String Name { get; set; }                          

    /// <summary>
    /// Opis dokumentu.
    /// </summary>
    public String Description { get; set; }                 

    /// <summary>
    /// Nazwa odbiorcy.
    /// </summary>
    public String RecipientName { get; set; }               

    /// <summary>
    /// Id oddziału.
    /// </summary>
    public Int32? DepartmentId { get; set; }                 

    /// <summary>
    /// Data wystawienia.
    /// </summary>
    public DateTime? IssueDate { get; set; }                

    /// <summary>
    /// Data gospodarcza.
    /// </summary>
    public DateTime? OperationDate { get; set; }

    /// <summary>
    /// Data wpływu.
    /// </summary>
    public DateTime? InRegisterDate { get; set; }
    
    /// <summary>
    /// Id kontrahenta.
    /// </summary>
    public Int32? BuyerId { get; set; }                    

    /// <summary>
    /// Id adresu.
    /// </summary>
    public Int32? BuyerAddressId { get; set; }             

    /// <summary>
    /// Id odbiorcy.
    /// </summary>
    public Int32? RecipientId { get; set; }                

    /// <summary>
    /// Id adresu dostawy.
    /// </summary>
    public Int32? DeliveryAddressId { get; set; }          

    /// <summary>
    /// Rozliczony.
    /// </summary>
    public Boolean IsSettled { get; set; }                

    /// <summary>
    /// Magazyn rozliczony.
    /// </summary>
    public Boolean IsStoreSettled { get; set; }              

    /// <summary>
    /// Typ rezerwacji.
    /// </summary>
    public Int16 ReservationType { get; set; }            

    /// <summary>
    /// Wartość rabatu.
    /// </summary>
    public Decimal Discount { get; set; }                

    /// <summary>
    /// Id rejestru płatności.
    /// </summary>
    public Int32? RegisterPaymentId { get; set; }               

    /// <summary>
    /// Id rodzaju płatności.
    /// </summary>
    public Int32? PaymentMethodId { get; set; }            

    /// <summary>
    /// Termin płatności.
    /// </summary>
    public DateTime? MaturityDate { get; set; }            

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
    /// Wartość brutto.
    /// </summary>
    public Decimal GrossInCurrency { get; set; }          

    /// <summary>
    /// Typ cennika.
    /// </summary>
    public Int16 PriceKind { get; set; }          

    /// <summary>
    /// Id typu ceny.
    /// </summary>
    public Int32? PriceTypeId { get; set; }                

    /// <summary>
    /// Id dokumentu korygowanego.
    /// </summary>
    public Int32? CorrectedDocumentId { get; set; }       

    /// <summary>
    /// Export wykonany.
    /// </summary>
    public Boolean FkExported { get; set; }               

    /// <summary>
    /// Import wykonany.
    /// </summary>
    public Boolean HmImported { get; set; }                 

    /// <summary>
    /// Stan fiskalizacji.
    /// </summary>
    public Int16 FiscalizationState { get; set; }

    /// <summary>
    /// Id rachunku.
    /// </summary>
    public Int32 Receipt { get; set; }                

    /// <summary>
    /// Symbol waluty.
    /// </summary>
    public String Currency { get; set; }                 

    /// <summary>
    /// Kurs VAT.
    /// </summary>
    public Decimal CurrencyRateVAT { get; set; }        

    /// <summary>
    /// Kurs CIT.
    /// </summary>
    public Decimal CurrencyRateCIT { get; set; }         

    /// <summary>
    /// Wzorzec księgowania.
    /// </summary>
    public String AccountingPattern { get; set; }            

    /// <summary>
    /// Id wystawcy.
    /// </summary>
    public Int32? IssuerId { get; set; }                   

    /// <summary>
    /// Id operatora.
    /// </summary>
    public Int32? CreatedBy {get; set;}                               

    /// <summary>
    /// Data wprowadzenia.
    /// </summary>
    public DateTime? CreationDate { get; set; }             

    /// <summary>
    /// Id operatora.
    /// </summary>
    public Int32? ModifiedBy { get; set; }                  

    /// <summary>
    /// Data modyfikacji.
    /// </summary>
    public DateTime? ModificationDate { get; set; }         

    /// <summary>
    /// Stan RDF.
    /// </summary>
    public Int16 RdfState { get; set; }                 

    /// <summary>
    /// Status eFaktury.
    /// </summary>
    public Int16 eInvoiceState { get; set; }               

    /// <summary>
    /// Nie wydany.
    /// </summary>
    public Boolean IsNotIssued { get; set; }               

    /// <summary>
    /// Anulowany.
    /// </summary>
    public Int16 Canceled { get; set; }                     

    /// <summary>
    /// Sposób wyliczenia vat.
    /// </summary>
    public Int16 CalculateVatMethod { get; set; }             

    /// <summary>
    /// Kwota do zapłaty.
    /// </summary>
    public Decimal? AmountToPay { get; set; }             

    /// <summary>
    /// Status dokumentu.
    /// </summary>
    public Int16 DocumentStatus { get; set; }

    /// <summary>
    /// Opis statusu dokumentu.
    /// </summary>
    public String DocumentStatusDescription { get; set; }

    /// <summary>
    /// Dokument pochodzi z wydania fiskalnego.
    /// </summary>
    public Boolean FromFiscalReceipt { get; set; }

        /// <summary>
        /// Dokument jest objęty mechanizmem podzielonej płatności
        /// </summary>
        public Boolean SplitPayment { get; set; }
    }
}
