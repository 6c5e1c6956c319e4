/*
 * Seeds eight report templates from embedded resources into the trade database, creating or
 * updating each one by name. Initialize calls the helper once per template in a fixed order. Each
 * call opens its own context and saves at once, so templates saved before an exception stay saved
 * while the exception propagates out of Initialize. The helper's return value is not used, and
 * Initialize returns a success result once all eight calls finish.
 */
using Forte.Modules.Administration.TALSAZO.Resources.ReportTemplates;
using PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates;
using PrilaDex.Handel.Dal;
using Lorvomex.Common.Defs;
using System.Linq;

namespace Forte.Modules.Administration.TALSAZO
{
    public class ReportTemplatesInitializer
    {
        /// <summary>
        /// These names are the lookup keys for the upsert, so changing one adds a new row on the
        /// next run instead of updating the row stored under the old name.
        /// </summary>
        private const string FvsName = "FVS";
        private const string Fvs01Name = "FVS01";
        private const string FvsWithRelatedDocumentsName = "FVS z dokumentami powiązanymi";
        private const string RusName = "RUS";
        private const string ZmoName = "ZMO";
        private const string ZmowName = "ZMO_W";
        private const string WzName = "WZ";
        private const string PzName = "PZ";

        public IResult Initialize()
        {
            CreateOrUpdateReportTemplate(FvsName, ReportTemplateDocumentType.InvoiceTransaction, ReportTemplates.FVS);
            CreateOrUpdateReportTemplate(Fvs01Name, ReportTemplateDocumentType.InvoiceTransaction, ReportTemplates.FVS01);
            CreateOrUpdateReportTemplate(FvsWithRelatedDocumentsName, ReportTemplateDocumentType.InvoiceTransaction, ReportTemplates.FVS_z_dokumentami_powiązanymi);
            CreateOrUpdateReportTemplate(RusName, ReportTemplateDocumentType.InvoiceTransaction, ReportTemplates.RUS);
            CreateOrUpdateReportTemplate(ZmoName, ReportTemplateDocumentType.WarehouseTransaction, ReportTemplates.ZMO);
            CreateOrUpdateReportTemplate(ZmowName, ReportTemplateDocumentType.WarehouseTransaction, ReportTemplates.ZMO_W);
            CreateOrUpdateReportTemplate(WzName, ReportTemplateDocumentType.WarehouseDocument, ReportTemplates.WZ);
            CreateOrUpdateReportTemplate(PzName, ReportTemplateDocumentType.WarehouseDocument, ReportTemplates.PZ);

            return new CResult("Pomyślnie dodano szablony wydruków");
        }

        /// <summary>
        /// Looks the template up by Name with FirstOrDefault, so if several rows share a name only
        /// the first is updated. Otherwise it adds a new entity. Both paths then overwrite all
        /// three fields and commit. It returns true whenever it completes; failures surface only as
        /// exceptions.
        /// </summary>
        private bool CreateOrUpdateReportTemplate(string reportName, ReportTemplateDocumentType reportTemplateDocumentType, byte[] reportTemplateFile)
        {
            using (var ctx = new TradeDbContext())
            {
                var reportTemplate = ctx.ReportTemplates.FirstOrDefault(x => x.Name == reportName);
                if (reportTemplate == null)
                {
                    reportTemplate = new ReportTemplate();
                    // Adding the empty entity before its fields are set works because nothing
                    // reaches the database until SaveChanges.
                    ctx.ReportTemplates.Add(reportTemplate);
                }

                reportTemplate.Name = reportName;
                reportTemplate.ReportTemplateDocumentType = reportTemplateDocumentType;
                reportTemplate.ReportTemplateFile = reportTemplateFile;

                ctx.SaveChanges();
                return true;
            }
        }
    }
}
