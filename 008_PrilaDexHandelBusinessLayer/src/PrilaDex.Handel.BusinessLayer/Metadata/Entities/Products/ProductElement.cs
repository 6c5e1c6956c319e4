/*
 * Records one element of a product set: the set's id, the element's id and a Double count of that
 * element in the set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Products
{
  /// <summary>
  /// Element towaru
  /// </summary>
  public class ProductElement : EntityBase
  {
    public System.Int32 Id { get; set; }
    public System.Int32 ProductSetId { get; set; }
    public System.Int32 ElementId { get; set; }
    public System.Double Count { get; set; }
  }
}
