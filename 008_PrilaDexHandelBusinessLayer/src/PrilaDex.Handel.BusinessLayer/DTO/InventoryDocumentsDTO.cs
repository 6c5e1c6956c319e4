/*
 * Mirrors one inventory document record: its numbering parts, optional kind, catalog, inventory,
 * contractor and address ids, dates, settlement and export flags, net value, audit fields and
 * status. Many states are held as raw Int16 codes rather than enums, so what each value means
 * lives in the code that fills and reads this object. The nullable ids and dates may be absent and
 * must be checked before use.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class InventoryDocumentsDTO
  {
    public Int32 Id { get; set; }

    public Boolean IsActive { get; set; }            

    public Int16 BaseType { get; set; }                

    public String DocumentTypeShortcut { get; set; }

    public String NumerationShortcut { get; set; }
    
    public Int32 NumberInNumeration { get; set; }
    
    public Int16 Period { get; set; }   

    /// <summary>
    /// Id numeracji magazynowej.
    /// </summary>
    public Int32 NumerationInventoryId { get; set; }

        /// <summary>
        /// Id rodzaju dokumentu.
        /// </summary>
    public Int32? KindId { get; set; }                       

    /// <summary>
    /// Id katalogu dokumentu.
    /// </summary>
    public Int32? CatalogId { get; set; }                    
    
    public Int16 Tag { get; set; }                          

    public String DocumentNumber { get; set; }               
    
    public String Name { get; set; }                          

    public String Description { get; set; }                 

    public String RecipientName { get; set; }               

    public Int32? InventoryId { get; set; }                 

    public DateTime? IssueDate { get; set; }                

    public DateTime? OperationDate { get; set; }            

    public DateTime? Deadline { get; set; }                 

    public Int32? ContractorId { get; set; }               

    public Int32? ContractorAddressId { get; set; }        

    public Boolean IsSettled { get; set; }                  

    public Boolean IsStoreSettled { get; set; }             

    public Int16 ReservationType { get; set; }             

    /// <summary>
    /// Decimal net value of the whole document; nothing in this class ties it to the sum of the
    /// positions' own ValueNet.
    /// </summary>
    public Decimal ValueNet { get; set; }                   

    public Int32? CorrectedDocumentId { get; set; }         

    public Boolean FkExported { get; set; }                 

    public Boolean HmImported { get; set; }                 

    public Int16 FiscalizationState { get; set; }            

    public String AccountingPattern { get; set; }            

    public Int32? IssuerId { get; set; }                    

    public Int32? CreatedBy { get; set; }                   

    public DateTime? CreationDate { get; set; }             

    public Int32? ModifiedBy { get; set; }                  

    public DateTime? ModificationDate { get; set; }         

    public Int16 RdfState { get; set; }                 

    public Boolean IsIssued { get; set; }                   

    public Boolean IsIsIORecUsed { get; set; }              

    /// <summary>
    /// Canceled is an Int16 code, not a Boolean, so compare it against the codes its producer uses
    /// rather than treating it as true or false.
    /// </summary>
    public Int16 Canceled { get; set; }                     

    /// <summary>
    /// DocumentStatus is the numeric code and DocumentStatusDescription is a separate text; setting
    /// one does not update the other.
    /// </summary>
    public Int16 DocumentStatus { get; set; }

    public String DocumentStatusDescription { get; set; }
  }
}
