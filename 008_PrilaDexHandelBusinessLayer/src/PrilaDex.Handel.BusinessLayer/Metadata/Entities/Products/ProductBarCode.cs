/*
 * Links a product id to one bar code value for a unit type, which is identified by a Guid with its
 * name kept alongside.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Products
{
  /// <summary>
  /// Kody kreskowe produktu
  /// </summary>
  public class ProductBarCode : EntityBase
  {
    public System.Int32 Id { get; set; }
    public int ProductId { get; set; }
    public Guid UnitTypeGuid { get; set; }
    public string UnitTypeName { get; set; }
    public string BarCodeValue { get; set; }
  }
}
