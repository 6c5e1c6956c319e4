/*
 * Carries one definition of an additional field: the integer id and Guid of its classification, of
 * the classification definition and of the dimension, the dimension's symbol, name and type text,
 * plus display order, active, visible, required and favourite flags, a configuration string and an
 * optional dictionary id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  /// <summary>
  /// Definicje cech dodatkowych.
  /// </summary>
  public class AdditionalFieldDefinition
  {
    public Int32 ClasificationId { get; set; }
    public Guid ClasificationGuid { get; set; }
    public Int32 ClasificationDefId { get; set; }
    public Guid ClasificationDefGuid { get; set; }
    public Int32 DimensionId { get; set; }
    public Guid DimensionGuid { get; set; }
    public String DimensionSymbol { get; set; }
    public String DimensionName { get; set; }
    public String DimensionType { get; set; }
    public int Order { get; set; }
    public bool IsActive { get; set; }
    public bool IsVisible { get; set; }
    public bool IsRequired { get; set; }
    public bool IsFavorite { get; set; }
    public String Configuration { get; set; }
    public int? DictionaryId { get; set; }
  }
}
