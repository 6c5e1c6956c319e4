/*
 * Carries an inventory document's report positions and its document type. The constructor starts
 * the list empty, so callers can add to it without a null check.
 */
using System.Collections.Generic;
using System.ComponentModel; 

namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
  public class AdditionalDataForInventoryDocumentReport
  {
    public AdditionalDataForInventoryDocumentReport()
    {
      PositionsDtoForReport = new List<PositionDtoForReport>();
    }

    [DisplayName("Artykuły")]
    public List<PositionDtoForReport> PositionsDtoForReport { get; set; }
    public PrilaDex.HandelBusinessLayer.Enums.DocumentTypeEnum DocumentType { get; set; }
  }
}
