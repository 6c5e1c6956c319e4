// Stand-in for the platform's document notes and attachments (PrilaDex.Handel.Interfaces.Services.Documents: the notes and
// files that any trade document keeps in the company database, keyed by document id and table id, 667 = offers). Here
// the rows live in the in-memory trade context of the company database.
namespace PrilaDex.Handel.Interfaces.DTO
{
  using System;
  using PrilaDex.Handel.BusinessLayer.Enums;

  public partial class DocumentAttachment
  {
    public int Id { get; set; }

    public string FileName { get; set; }

    public byte[] File { get; set; }

    public DateTime AddTime { get; set; }

    public int UserId { get; set; }

    public string UserInfo { get; set; }

    public string Description { get; set; }

    public string TemporaryFilePath { get; set; }

    public int TableId { get; set; }

    public int DocumentId { get; set; }

    public ObjectState State { get; set; }
  }

  public partial class DocumentNote
  {
    public int DocumentId { get; set; }

    public int TableId { get; set; }

    public string Text { get; set; }
  }
}

namespace PrilaDex.Handel.Interfaces.Services.Documents
{
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using PrilaDex.Handel.BusinessLayer.Enums;
  using PrilaDex.Handel.Dal;
  using PrilaDex.Handel.Interfaces.DTO;

  public partial interface IDocumentNoticesService
  {
    string GetNoteForDocument(int documentId, int tableId);

    void UpdateDocumentNote(int documentId, int tableId, string text);
  }

  public partial class DocumentNoticesService : IDocumentNoticesService
  {
    public string GetNoteForDocument(int documentId, int tableId)
    {
      using (var ctx = new TradeDbContext())
      {
        return ctx.Set<DocumentNote>().FirstOrDefault(x => x.DocumentId == documentId && x.TableId == tableId)?.Text;
      }
    }

    public void UpdateDocumentNote(int documentId, int tableId, string text)
    {
      using (var ctx = new TradeDbContext())
      {
        var notes = ctx.Set<DocumentNote>();
        notes.RemoveAll(x => x.DocumentId == documentId && x.TableId == tableId);
        if (!string.IsNullOrEmpty(text))
        {
          notes.Add(new DocumentNote { DocumentId = documentId, TableId = tableId, Text = text });
        }
      }
    }
  }

  public partial interface IDocumentAttachmentsService
  {
    List<DocumentAttachment> GetAttachmentsForDocument(int documentId, int tableId);

    DocumentAttachment GetAttachmentWithBinaryById(int id);

    void UpdateDocumentAttachments(List<DocumentAttachment> attachments);
  }

  /// <summary>Załączniki dokumentów: nowe (Added) wczytuje z pliku tymczasowego, zmienione opisy zapisuje, usunięte kasuje.</summary>
  public partial class DocumentAttachmentsService : IDocumentAttachmentsService
  {
    public List<DocumentAttachment> GetAttachmentsForDocument(int documentId, int tableId)
    {
      using (var ctx = new TradeDbContext())
      {
        return ctx.Set<DocumentAttachment>().Where(x => x.DocumentId == documentId && x.TableId == tableId)
          .Select(x => Copy(x, false)).ToList();
      }
    }

    public DocumentAttachment GetAttachmentWithBinaryById(int id)
    {
      using (var ctx = new TradeDbContext())
      {
        var attachment = ctx.Set<DocumentAttachment>().FirstOrDefault(x => x.Id == id);
        return attachment == null ? null : Copy(attachment, true);
      }
    }

    public void UpdateDocumentAttachments(List<DocumentAttachment> attachments)
    {
      using (var ctx = new TradeDbContext())
      {
        var set = ctx.Set<DocumentAttachment>();
        foreach (var attachment in attachments)
        {
          switch (attachment.State)
          {
            case ObjectState.Added:
              var added = Copy(attachment, true);
              added.Id = ctx.NextId<DocumentAttachment>(x => x.Id);
              added.File = attachment.File ?? File.ReadAllBytes(attachment.TemporaryFilePath);
              added.TemporaryFilePath = null;
              set.Add(added);
              break;
            case ObjectState.Modified:
              var stored = set.FirstOrDefault(x => x.Id == attachment.Id);
              if (stored != null)
              {
                stored.Description = attachment.Description;
              }

              break;
            case ObjectState.Deleted:
              set.RemoveAll(x => x.Id == attachment.Id);
              break;
          }
        }
      }
    }

    private static DocumentAttachment Copy(DocumentAttachment x, bool withFile)
    {
      return new DocumentAttachment
      {
        Id = x.Id, FileName = x.FileName, File = withFile ? x.File : null, AddTime = x.AddTime, UserId = x.UserId, UserInfo = x.UserInfo,
        Description = x.Description, TemporaryFilePath = x.TemporaryFilePath, TableId = x.TableId, DocumentId = x.DocumentId,
        State = withFile ? x.State : ObjectState.Unchanged
      };
    }
  }
}
