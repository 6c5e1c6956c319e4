/*
 * Holds one inventory document position: optional document, contractor and product ids, ordinal
 * number, product shortcut, description, PKWiU, quantity with unit, price, net value and
 * reservation type code.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class InventoryPositionsDTO
  {
    public Int32 Id { get; set; }

    public Int32? DocumentId { get; set; }                       

    public Int16 OrdinalNumber { get; set; }                     

    public Int32? ContractorId { get; set; }                    

    public Int32? ProductId { get; set; }                        

    public String ProductShortcut { get; set; }                  

    public String Description { get; set; }                      

    public String PKWiU { get; set; }                            

    public Decimal Quantity { get; set; }                        

    public String UnitOfMeasurement { get; set; }               

    /// <summary>
    /// Price is a Double while Quantity and ValueNet are Decimal, so arithmetic that mixes them
    /// needs an explicit conversion.
    /// </summary>
    public Double Price { get; set; }                           

    public Decimal ValueNet { get; set; }                       

    public Int16 ReservationType { get; set; }                  
  }
}
