/*
 * Holds the short list row of a waybill document: id, code, numeric type, name, series and
 * optional date.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.DTO
{
  public class WaybillDocumentListDto
  {
    public Int32 Id { get; set; }

    public String Code { get; set; }

    public Int16 Type { get; set; }

    public String NameDoc { get; set; }

    public String SeriesDoc { get; set; }

    public DateTime? DateDoc { get; set; }
  }
}
