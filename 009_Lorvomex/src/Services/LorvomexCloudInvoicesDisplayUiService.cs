using Prism.Events;
using PrilaDex.App.Interfaces;
using PrilaDex.Common.Controls.DynamicDialogs.Extensions;
using PrilaDex.Common.Interfaces.DynamicDialogs;
using Lorvomex.PL.Common.eArchive.API.Interfaces;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using Lorvomex.Business.Cloud.ViewLayer.Interfaces.Services;

namespace Lorvomex.Business.Cloud.Module.Services;
public class LorvomexCloudInvoicesDisplayUiService : ILorvomexCloudInvoicesDisplayUiService
{
    private readonly ILorvomexCloudInvoiceFileService _lorvomexCloudInvoiceFileImportService;
    private readonly IDynamicDialogProvider _dynamicDialogProvider;
    private readonly IApplicationInfo _applicationInfo;
    private string _fileName = string.Empty;

    public LorvomexCloudInvoicesDisplayUiService(
        ILorvomexCloudInvoiceFileService lorvomexCloudInvoiceFileImportService,
        IDynamicDialogProvider dynamicDialogProvider,
        IApplicationInfo applicationInfo)
    {
        _lorvomexCloudInvoiceFileImportService = lorvomexCloudInvoiceFileImportService;
        _dynamicDialogProvider = dynamicDialogProvider;
        _applicationInfo = applicationInfo;
    }

    public async Task ShowInvoicePdfAsync(Guid eErchiveGuid)
    {
        LorvomexCloudPdfDownloadProgress progress = new();
        try
        {
            ShowProgressDialog(progress);
            var pdfContentStream = await _lorvomexCloudInvoiceFileImportService.GetInvoicePdfFromLorvomexCloudAsync(eErchiveGuid);
            if(pdfContentStream!=null)
            {
                _fileName = Path.Combine(
                   Path.GetTempPath(),
                   $"{eErchiveGuid}.pdf");

                SavePdfFile(pdfContentStream);
                if (File.Exists(_fileName))
                {
                    Process.Start(_fileName);
                }
            }
            progress.CloseDialog();
        }
        catch(Exception ex)
        {
            progress.CloseDialog();
            _dynamicDialogProvider.ShowInfoDialog(
             _applicationInfo.ProductNameWithLine,
             "Nie udało się wyświetlić podglądu dokumentu. Spróbuj ponownie później.",
             ex.Message,
             true
            );
        }
    }

    private void ShowProgressDialog(LorvomexCloudPdfDownloadProgress declarationProgress) =>
       Task.Run(
            () => Application.Current.Dispatcher.Invoke(
                () => _dynamicDialogProvider.ShowProgressDialog(
                    declarationProgress,
                    "Pobieranie z Lorvomex KSeF w toku",
                    "",
                    cfg => cfg.SetProgressBarMode(ProgressBarMode.Indeterminate))));

    private void SavePdfFile(byte[] pdfContentStream) => File.WriteAllBytes(_fileName, pdfContentStream);

    
    class LorvomexCloudPdfDownloadProgress : IProgressChangeRequested
    {
        public event ProgressChangeRequestedEventHandler? ProgressChangeRequested;

        public void CloseDialog() => ProgressChangeRequested?.Invoke(this, new(100));
    }
}
