/*
 * Describes a product or service entity with kind, catalog, VAT and unit data. Three read-only
 * flags are derived from Subtype and Flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Products
{
  /// <summary>
  /// Towar/Usługa
  /// </summary>
  public class Product : EntityBase
  {
    public System.Int32 Id { get; set; }
    public int KindId { get; set; }
    public int CatalogId { get; set; }
    public string Shortcut { get; set; }
    public string Name { get; set; }
    public short Subtype { get; set; }
    public bool SplitPayment { get; set; }
    public Nullable<int> VatRateId { get; set; }
    public string UnitOfMeassure { get; set; }    
    public string JPK_V7 { get; set; }
    public string PCN { get; set; }
    public string PKWiU { get; set; }
    /// <summary>
    /// True only when Subtype is 0 or 4; any other subtype gives false. The value is not stored and
    /// is recomputed on each read.
    /// </summary>
    public bool CanHasReservation => (Subtype == 0 || Subtype == 4);
    public string UnitOfMeassure1st { get; set; } // typ 1.
    public double ConversionFactorUoM1st { get; set; } // przelicznik typ 1.
    public string UnitOfMeassure2nd { get; set; }  // typ 2.
    public double ConversionFactorUoM2nd { get; set; } // przelicznik typ 2.
    public string UnitOfMeassureDef { get; set; }  // podstawowa (baza wyliczeń).
    public double ConversionFactorUoMDef { get; set; } // przelicznik podstawowa (baza wyliczeń)
    public short SaleMethod { get; set; }

    public short Flag { get; set; }
    /// <summary>
    /// Flag is a short, so its bit 15 (mask 32768) shows up as a negative value. The &amp; promotes
    /// Flag to int with sign extension: Flag = -32768 gives 0xFFFF8000 &amp; 32768 = 32768, so this
    /// returns true.
    /// </summary>
    public bool PriceOfSetCalculatedBasedOfElements => ((Flag & 32768) == 32768);
    /// <summary>
    /// Tests bit 14 apart from bit 15: Flag = 16384 makes this true and the property above false.
    /// </summary>
    public bool NoEditOfSet => ((Flag & 16384) == 16384);
    public short Rounding { get; set; }    
    public bool IsActive { get; set; }
    public bool Vat50 { get; set; }
  }
}
