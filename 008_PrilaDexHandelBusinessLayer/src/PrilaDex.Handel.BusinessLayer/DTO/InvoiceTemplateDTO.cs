/*
 * Describes one invoice template row: ids, the document number template text, optional issue and
 * sale dates, Kh code and name, and net, VAT and gross totals.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class InvoiceTemplateDTO
  {
    public Int32 Id { get; set; }
    public Int32 IdDK { get; set; }
    public String DocNumberTemplate { get; set; }
    public DateTime? IssueDate { get; set; }
    public DateTime? SaleDate { get; set; }
    public String KhCode { get; set; }
    public String KhName { get; set; }
    public Decimal NetValue { get; set; }
    public Decimal VatValue { get; set; }
    public Decimal GrossValue { get; set; }

  }
}
