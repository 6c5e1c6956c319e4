/*
 * Persists attachments of contacts and calendar activities in two steps. SaveAttachments runs
 * inside an owner's save, using that save's open context, and writes rows for new, changed and
 * deleted attachments. AddBinaryToAttachment then loads each file from its temporary path into the
 * already stored row, in a context of its own. The binary step needs the Id that SaveAttachments
 * assigned and a saved row; otherwise it throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Contacts.BusinessLayer.Common;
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
            AddBinary(attachment);
        }

        public void AddBinaryToAttachment(SchedulerActivityAttachment attachment)
        {
            AddBinary(attachment);
        }

        /// <summary>
        /// Both public overloads share this. The row is looked up by Id, its File is replaced with
        /// all bytes of the temporary file, and the change is saved at once. A missing row raises
        /// EntityDeletedFromDatabaseException naming the file.
        /// </summary>
        private static void AddBinary<T>(T attachment) where T : Attachment
        {
            using (var ctxt = new WorkingContext())
            {
                var stored = ctxt.DbContext.Set<T>().SingleOrDefault(x => x.Id == attachment.Id);
                if (stored == null)
                {
                    throw new EntityDeletedFromDatabaseException("Załącznik " + attachment.FileName + " nie został zapisany w bazie danych.");
                }

                stored.File = File.ReadAllBytes(attachment.TemporaryFilePath);
                ctxt.DbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Zapisuje zmiany załączników właściciela: nowe dopisuje (bez zawartości, tę dopisuje AddBinaryToAttachment) i nadaje im
        /// identyfikator i właściciela, zmienionym zapisuje opis, usunięte kasuje.
        /// </summary>
        internal static void SaveAttachments<T>(WorkingContext ctxt, IEnumerable<T> attachments, Action<T> setOwner) where T : Attachment
        {
            var stored = ctxt.DbContext.Set<T>();
            foreach (var attachment in attachments ?? new List<T>())
            {
                // Attachments in any other state, and a null list, leave the store unchanged.
                switch (attachment.State)
                {
                    case ObjectState.New:
                        // The Id and owner are also set on the caller's object, so after the
                        // owner's save the caller holds the Id that AddBinaryToAttachment needs.
                        attachment.Id = ctxt.DbContext.NextId<T>(x => x.Id);
                        setOwner(attachment);
                        stored.Add((T)attachment.CopyRow(null));
                        break;
                    case ObjectState.Modified:
                        var modified = stored.SingleOrDefault(x => x.Id == attachment.Id);
                        // A modified attachment whose row is gone is skipped silently rather than
                        // raising.
                        if (modified != null)
                        {
                            modified.Description = attachment.Description;
                        }
                        break;
                    case ObjectState.Deleted:
                        stored.RemoveAll(x => x.Id == attachment.Id);
                        break;
                }
            }
        }
    }
}
