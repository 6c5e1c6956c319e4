// Stand-in for the product's sibling assembly Lorvomex.Business.Cloud.ViewLayer (not in the repository): the routed
// commands of the KSeF and SOD lists and their shared handlers (selection, refresh, export over the card-index grid), the
// list views and panel plugins (plain, nothing is drawn) and the UI-service contracts the module implements or calls.
namespace Lorvomex.Business.Cloud.ViewLayer.Commands
{
  using System.Windows.Input;
  using PrilaDex.Common.Interfaces.CardIndex;

  public static partial class KSeFCardIndexUICommands
  {
    public static readonly RoutedUICommand SaveAsPDF = new RoutedUICommand("Zapisz jako plik PDF", "SaveAsPDF", typeof(KSeFCardIndexUICommands));
    public static readonly RoutedUICommand SaveAsXML = new RoutedUICommand("Zapisz jako plik XML", "SaveAsXML", typeof(KSeFCardIndexUICommands));
    public static readonly RoutedUICommand ExportToExcel = new RoutedUICommand("Eksport do Excela", "ExportToExcel", typeof(KSeFCardIndexUICommands));
    public static readonly RoutedUICommand LoadInvoiceFromXML = new RoutedUICommand("Import z XML", "LoadInvoiceFromXML", typeof(KSeFCardIndexUICommands));
    public static readonly RoutedUICommand DownloadInvoices = new RoutedUICommand("Pobierz z KSeF", "DownloadInvoices", typeof(KSeFCardIndexUICommands));
    public static readonly RoutedUICommand ImportInvoices = new RoutedUICommand("Zapisz do bufora", "ImportInvoices", typeof(KSeFCardIndexUICommands));
    public static readonly RoutedUICommand PreviewInvoice = new RoutedUICommand("Podgląd", "PreviewInvoice", typeof(KSeFCardIndexUICommands));
  }

  public static partial class SodCloudCardIndexUICommands
  {
    public static readonly RoutedUICommand DownloadInvoices = new RoutedUICommand("Pobierz z Sod", "DownloadInvoices", typeof(SodCloudCardIndexUICommands));
    public static readonly RoutedUICommand ExportToExcel = new RoutedUICommand("Eksport", "ExportToExcel", typeof(SodCloudCardIndexUICommands));
  }

  public static partial class LeanCardIndexUICommands
  {
    public static readonly RoutedUICommand SelectAll = new RoutedUICommand("Zaznacz wszystkie", "SelectAll", typeof(LeanCardIndexUICommands));
    public static readonly RoutedUICommand ReverseSelection = new RoutedUICommand("Odwróć selekcję", "ReverseSelection", typeof(LeanCardIndexUICommands));
    public static readonly RoutedUICommand Refresh = new RoutedUICommand("Odśwież", "Refresh", typeof(LeanCardIndexUICommands));
  }

  public static partial class LeanCardIndexUICommandHandlers
  {
    public static void SelectAllExecuted(object sender, ExecutedRoutedEventArgs e)
    {
      Grid(e.Parameter)?.SelectAll();
    }

    public static void CanExecuteSelectAll(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = Grid(e.Parameter) != null;
    }

    public static void ReverseSelectionExecuted(object sender, ExecutedRoutedEventArgs e)
    {
      Grid(e.Parameter)?.ReverseSelection();
    }

    public static void CanExecuteReverseSelection(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = Grid(e.Parameter) != null;
    }

    public static void RefreshExecuted(object sender, ExecutedRoutedEventArgs e)
    {
      Grid(e.Parameter)?.Refresh();
    }

    public static void CanExecuteRefresh(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = Grid(e.Parameter) != null;
    }

    internal static ICardIndexGrid Grid(object parameter)
    {
      return (parameter as CardIndexCommandParam)?.GetInterface<ICardIndexGrid>();
    }
  }

  public static partial class SodCloudCardIndexUICommandHandlers
  {
    public static void ExportToExcelExecuted(object sender, ExecutedRoutedEventArgs e)
    {
      (e.Parameter as CardIndexCommandParam)?.GetInterface<IExport>()?.ExportGridDataToExcel();
    }

    public static void CanExecuteExportToExcel(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = (e.Parameter as CardIndexCommandParam)?.GetInterface<IExport>() != null;
    }
  }
}

namespace Lorvomex.Business.Cloud.ViewLayer.ViewModels.Plugins
{
  using Lorvomex.Business.Cloud.Interfaces.DTO;
  using PrilaDex.Common.Interfaces.CardIndex;

  public partial class KSeFCardIndexTopPanelViewModel : ICardIndexPlugin<KSeFCardIndexDTO>
  {
  }

  public partial class KSeFCardIndexBottomPanelViewModel : ICardIndexPlugin<KSeFCardIndexDTO>
  {
  }

  public partial class SodCloudCardIndexTopPanelViewModel : ICardIndexPlugin<SodCloudCardIndexDTO>
  {
  }

  public partial class SodCloudCardIndexBottomPanelViewModel : ICardIndexPlugin<SodCloudCardIndexDTO>
  {
  }
}

namespace Lorvomex.Business.Cloud.ViewLayer.Views.KSeF
{
  using System.Windows.Controls;

  public partial class KSeFCardIndexView : Control
  {
  }
}

namespace Lorvomex.Business.Cloud.ViewLayer.Views.Sod
{
  using System.Windows.Controls;

  public partial class SodCloudCardIndexView : Control
  {
  }
}

namespace Lorvomex.Business.Cloud.ViewLayer.Interfaces.Services
{
  using System;
  using System.Collections.Generic;
  using System.Threading.Tasks;
  using Lorvomex.PL.Common.eArchive.DTO;

  public partial interface IKSeFCardIndexViewUIService
  {
  }

  public partial interface ISodCloudCardIndexViewUIService
  {
  }

  public partial interface ILorvomexCloudInvoicesDisplayUiService
  {
    Task ShowInvoicePdfAsync(Guid eErchiveGuid);
  }

  public partial interface ILorvomexCloudInvoicesImportService
  {
    Task ImportInvoicesAsync(List<InvoiceToGet> invoices, bool toBuffer);
  }

  public partial interface ILorvomexSodInvoiceImportService
  {
    Task ImportInvoicesAsync(List<Guid> documentIds);
  }
}
