/*
 * Fetches an invoice PDF by GUID through the file service, writes it to the temp folder and opens
 * it through Process.Start, showing an indeterminate progress dialog meanwhile and an info dialog
 * if anything throws. The progress dialog is queued from a background task onto the UI dispatcher,
 * so it may subscribe only after the download has already finished. The nested progress class
 * remembers a close request and replays it to late subscribers so the dialog still closes.
 */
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
using System.Windows.Threading;
using Lorvomex.Business.Cloud.ViewLayer.Interfaces.Services;

namespace Lorvomex.Business.Cloud.Module.Services;
public class LorvomexCloudInvoicesDisplayUiService : ILorvomexCloudInvoicesDisplayUiService
{
    private readonly ILorvomexCloudInvoiceFileService _lorvomexCloudInvoiceFileImportService;
    private readonly IDynamicDialogProvider _dynamicDialogProvider;
    private readonly IApplicationInfo _applicationInfo;
    /// <summary>
    /// Set on each call before SavePdfFile reads it, and shared between calls on the same instance.
    /// </summary>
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
            // A null result skips saving and opening; the dialog still closes and no message is
            // shown.
            if(pdfContentStream!=null)
            {
                // The name is the GUID plus ".pdf", so viewing the same invoice again overwrites
                // the same temp file.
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
            // Closed here too, so a failed download or file write does not leave the progress
            // dialog open.
            progress.CloseDialog();
            _dynamicDialogProvider.ShowInfoDialog(
             _applicationInfo.ProductNameWithLine,
             "Nie udało się wyświetlić podglądu dokumentu. Spróbuj ponownie później.",
             ex.Message,
             true
            );
        }
    }

    /// <summary>
    /// Fire-and-forget: the method returns at once and the download starts without waiting for the
    /// dialog to appear.
    /// </summary>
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
        private readonly object _sync = new();
        private bool _closeRequested;
        private ProgressChangeRequestedEventHandler? _progressChangeRequested;

        public event ProgressChangeRequestedEventHandler? ProgressChangeRequested
        {
            add
            {
                bool closeRequested;
                lock (_sync)
                {
                    _progressChangeRequested += value;
                    // Reading the flag in the same lock as the subscription means a racing
                    // CloseDialog either sees the new handler or gets replayed here.
                    closeRequested = _closeRequested;
                }
                if (closeRequested && value != null)
                {
                    // The replay is queued at Background priority, so the handler runs after the
                    // subscriber has finished its own setup.
                    Application.Current.Dispatcher.InvokeAsync(() => value(this, new(100)), DispatcherPriority.Background);
                }
            }
            remove
            {
                lock (_sync)
                {
                    _progressChangeRequested -= value;
                }
            }
        }

        public void CloseDialog()
        {
            ProgressChangeRequestedEventHandler? handler;
            lock (_sync)
            {
                // Setting the flag and copying the handler under one lock pairs with the add
                // accessor to avoid a lost close.
                _closeRequested = true;
                handler = _progressChangeRequested;
            }
            // Invoked outside the lock on the caller's thread; a value of 100 signals completion.
            handler?.Invoke(this, new(100));
        }
    }
}
