using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class TreeElementDTO
  {
    #region ELEMENT_PRODUKTU
    /// <summary>
    /// ID - identyfikator obiektu
    /// </summary>
    public Int32 Id { get; private set; }

    /// <summary>
    /// Flaga - opisuje właściwości produktu
    /// </summary>
    public Int16 Flag { get; set; }

    /// <summary>
    /// Podtyp - w relacji do typu określa szczegóły obiektu
    /// </summary>
    public Int16 SubType { get; set; }

    /// <summary>
    /// Typ - identyfikuje obiekty
    /// </summary>
    public Int16 Type { get; set; }

    /// <summary>
    /// Id super - kojarzy obiekt względem innego.
    /// </summary>
    public Int32? SuperId { get; set; }

    /// <summary>
    /// Super - nawigacja
    /// </summary>
    public virtual TreeElementDTO Super { get; set; }

    /// <summary>
    /// Root - identyfikator drzewa
    /// </summary>
    public Int32? Root { get; set; }

    /// <summary>
    /// Status rozwinięcia
    /// </summary>
    public Int16 SubFolder { get; set; }

    public Int32? Content { get; set; }

    /// <summary>
    /// Symbol
    /// </summary>
    public String Code { get; set; }

    public String Name { get; set; }
    #endregion

    public Int16 Base { get; set; }

    /// <summary>
    /// Identyfikator klienta
    /// </summary>
    public Int32? Client { get; set; }

    /// <summary>
    /// Wartość
    /// </summary>
    public Double Value { get; set; }

    /// <summary>
    /// Wartość 1
    /// </summary>
    public Int32 Long1 { get; set; }

    /// <summary>
    /// Wartość 2
    /// </summary>
    public Int32 Long2 { get; set; }

    /// <summary>
    /// Data 1
    /// </summary>
    public DateTime? Data1 { get; set; }

    /// <summary>
    /// Data 2
    /// </summary>
    public DateTime? Data2 { get; set; }
  }
}
