using System.IO;
using System.Linq;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Exceptions;
using Contacts.Interfaces.Repositories;
using PrilaDex.Common.Application;

namespace Contacts.ApplicationLayer.Repositories
{
    /// <summary>
    /// Zapisuje zawartość plików załączników (z pliku tymczasowego) do bazy firmy.
    /// </summary>
    public partial class AttachmentOperationsRepository : IAttachmentOperationsRepository
    {
        public void AddBinaryToAttachment(ContactAttachment attachment)
        {
            using (var ctxt = new WorkingContext())
            {
                var stored = ctxt.DbContext.Set<ContactAttachment>().SingleOrDefault(x => x.Id == attachment.Id);
                if (stored == null)
                {
                    throw new EntityDeletedFromDatabaseException("Załącznik " + attachment.FileName + " nie został zapisany w bazie danych.");
                }

                stored.File = File.ReadAllBytes(attachment.TemporaryFilePath);
                ctxt.DbContext.SaveChanges();
            }
        }
    }
}
