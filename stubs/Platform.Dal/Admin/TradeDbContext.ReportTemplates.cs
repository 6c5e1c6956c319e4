// Stand-in for the platform's trade unit of work (PrilaDex.Handel.Dal.TradeDbContext): the report templates set that the
// TALSAZO administration module (001) fills on install and upgrade.
namespace PrilaDex.Handel.Dal
{
  using System.Collections.Generic;
  using PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates;

  public partial class TradeDbContext
  {
    /// <summary>Szablony wydruków (RepX) w bazie firmy.</summary>
    public List<ReportTemplate> ReportTemplates => Set<ReportTemplate>();
  }
}
