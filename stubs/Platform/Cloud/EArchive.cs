// Stand-in for the Lorvomex cloud archive (eArchive) service and its client, Lorvomex.PL.Common.eArchive (a server that
// cannot be had here): it keeps in memory the invoices and SOD documents it is given to import, and serves them back
// (a kept invoice's file is its own description; an unknown one is refused as the server refuses it).
namespace Lorvomex.PL.Common.eArchive.DTO
{
  using System;

  public partial class InvoiceToGet
  {
    public Guid Id { get; set; }

    public DateTime? KsefDate { get; set; }

    public string KsefNumber { get; set; }

    public string KsefStatus { get; set; }

    public string InvoiceBound { get; set; }

    public string SchemaVersion { get; set; }
  }
}

namespace Lorvomex.PL.Common.eArchive.API.Interfaces
{
  using System;
  using System.Threading.Tasks;

  public partial interface ILorvomexCloudInvoiceFileService
  {
    Task<byte[]> GetInvoicePdfFromLorvomexCloudAsync(Guid id);
  }
}

namespace Lorvomex.PL.Common.eArchive.API
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;
  using System.Threading.Tasks;
  using Lorvomex.Business.Cloud.ViewLayer.Interfaces.Services;
  using Lorvomex.Common.Defs;
  using Lorvomex.PL.Common.eArchive.API.Interfaces;
  using Lorvomex.PL.Common.eArchive.DTO;

  public partial class LorvomexCloudArchive : ILorvomexCloudInvoiceFileService, ILorvomexCloudInvoicesImportService,
    ILorvomexSodInvoiceImportService
  {
    public Dictionary<Guid, InvoiceToGet> Invoices { get; } = new Dictionary<Guid, InvoiceToGet>();

    public List<Guid> SodDocuments { get; } = new List<Guid>();

    public Task ImportInvoicesAsync(List<InvoiceToGet> invoices, bool toBuffer)
    {
      foreach (var invoice in invoices)
      {
        lock (Invoices)
        {
          Invoices[invoice.Id] = invoice;
        }

        Console.WriteLine("  Lorvomex: faktura " + invoice.KsefNumber + " (" + invoice.Id + ") przyjęta" + (toBuffer ? " do bufora" : string.Empty));
      }

      return Task.FromResult(0);
    }

    public Task ImportInvoicesAsync(List<Guid> documentIds)
    {
      lock (SodDocuments)
      {
        SodDocuments.AddRange(documentIds.Except(SodDocuments).ToList());
      }

      Console.WriteLine("  Lorvomex: pobrano dokumenty SOD: " + string.Join(", ", documentIds));
      return Task.FromResult(0);
    }

    public Task<byte[]> GetInvoicePdfFromLorvomexCloudAsync(Guid id)
    {
      InvoiceToGet invoice;
      lock (Invoices)
      {
        Invoices.TryGetValue(id, out invoice);
      }

      if (invoice == null)
      {
        throw new SCTException("Brak faktury {0} w archiwum Lorvomex.", id);
      }

      var text = "Faktura KSeF " + invoice.KsefNumber + " z " + invoice.KsefDate?.ToString("yyyy-MM-dd") + ", status " +
        invoice.KsefStatus + ", schemat " + invoice.SchemaVersion;
      return Task.FromResult(Encoding.UTF8.GetBytes(text));
    }
  }
}
