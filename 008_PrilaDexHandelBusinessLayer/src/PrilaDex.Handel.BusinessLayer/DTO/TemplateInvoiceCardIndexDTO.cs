using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class TemplateInvoiceCardIndexDTO
  {
    public Int32 Id { get; set; }       

    /// <summary>
    /// Id szablonu dokumentu
    /// </summary>
    public Int32 IdDk { get; set; }
    
    /// <summary>
    /// Tytuł szablonu dokumentu
    /// </summary>
    public String DocNumber { get; set; }

    /// <summary>
    /// Data rozpoczęcia
    /// </summary>
    public DateTime? StartDate { get; set; }

    /// <summary>
    /// Data zakończenia
    /// </summary>
    public DateTime? EndDate { get; set; }

    /// <summary>
    /// Interwał
    /// </summary>
    public String Interval { get; set; }

    /// <summary>
    /// Rodzaj sprzedaży
    /// </summary>
    public String SaleDate { get; set; }
  }
}
