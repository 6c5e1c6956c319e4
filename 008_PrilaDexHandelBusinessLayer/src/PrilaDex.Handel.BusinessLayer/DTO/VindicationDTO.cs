/*
 * Holds one vindication list row: id, state text, document number, optional send date, CodeKH and
 * NameKH, a Double amount, a description and a person code.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class VindicationDTO
  {
    public Int32 Id { get; set; }
    public String StateVindication { get; set; }   
    public String DocNumber { get; set; }          
    public DateTime? DateToSendVindication { get; set; }         
    public String CodeKH { get; set; }                  
    public String NameKH { get; set; }             
    public Double ValueToVindication { get; set; }    
    public String Description { get; set; }       
    public String PersonKod { get; set; }  
  }
}
