/*
 * Finds offer report template files (*.repx) in a folder taken from the OfferReportTemplatePath
 * app setting, or in SzablonyOfert under the application base directory when the setting is empty.
 * It also builds a path in the temp folder where a new template can be saved.
 */
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    public class ReportTemplateService : IReportTemplateService
    {
        private const string ReportTemplateExtension = "*.repx";

        public List<ReportTemplate> GetReportTemplates()
        {
            // Environment variables such as %APPDATA% in the configured path are expanded before
            // the folder is used.
            string reportTemplateFilesPath = Environment.ExpandEnvironmentVariables(GetPathToReportTemplates());

            if (!Directory.Exists(reportTemplateFilesPath))
            {
                // Creating a missing folder means the first run returns an empty list rather than
                // failing.
                Directory.CreateDirectory(reportTemplateFilesPath);
            }

            // Searches only the top folder; each template is named by its file name without the
            // extension.
            return Directory.GetFiles(reportTemplateFilesPath, ReportTemplateExtension).Select(x => new ReportTemplate { FilePath = x, Name = Path.GetFileNameWithoutExtension(x) }).ToList();
        }

        public string GetPathToReportTemplates()
        {
            string offerTemplatePath = ConfigurationManager.AppSettings["OfferReportTemplatePath"];

            if (string.IsNullOrEmpty(offerTemplatePath))
            {
                // No separator is added, because BaseDirectory normally ends with one already.
                offerTemplatePath = AppDomain.CurrentDomain.BaseDirectory + "SzablonyOfert";
            }

            return offerTemplatePath;
        }

        public string GetPathToNewReportTemplate()
        {
            // Returns a path only and creates no file; the name comes from the local time to the
            // second, so two calls in the same second return the same path.
            return Path.Combine(Path.GetTempPath() + "\\" + DateTime.Now.ToString("dd-MM-yyy_H-mm-ss") + ".repx");
        }
    }
}
