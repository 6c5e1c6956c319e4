/*
 * Records column-level audit rows for offers, their articles and attachments, and reads them back
 * per offer. Record compares two versions of a row property by property and keeps the simple-typed
 * columns whose formatted values differ. It serializes those changes to XML as a FieldChangeList
 * and adds one OfferHistoryRow tagged Insert, Update or Delete, and it adds nothing when no column
 * differs. Record only adds to the context's set, so the row is persisted by the caller's later
 * SaveChanges. GetOfferChangeSets loads all rows of one offer ordered by Id and splits them by
 * table name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Repositories;
using PrilaDex.Common.Application;
using PrilaDex.Users.Interfaces.Services;

namespace Contacts.ApplicationLayer.Repositories
{
    /// <summary>
    /// Historia zmian ofert: wiersze audytu tabel ofert i pozycji (kto, kiedy, Insert/Update/Delete, zmienione kolumny w XML).
    /// </summary>
    public class OfferHistoryRepository : IOfferHistoryRepository
    {
        /// <summary>
        /// Supplies the login stored as the audit user; when there is no current user, the login is
        /// an empty string.
        /// </summary>
        private readonly ILoginService loginService;

        public OfferHistoryRepository(ILoginService loginService)
        {
            this.loginService = loginService;
        }

        public OfferHistoryDTO GetOfferChangeSets(int offerId)
        {
            using (var ctxt = new WorkingContext())
            {
                // All three tables are read in one query ordered by Id and then split in memory;
                // rows with any other TableName are left out of the result.
                var rows = ctxt.DbContext.Set<OfferHistoryRow>().Where(x => x.OfferId == offerId).OrderBy(x => x.Id).ToList();
                return new OfferHistoryDTO
                {
                    OfferHistories = rows.Where(x => x.TableName == "Offers").ToList(),
                    OfferArticleHistories = rows.Where(x => x.TableName == "OfferArticles").ToList(),
                    OfferAttachmentHistories = rows.Where(x => x.TableName == "OfferAttachments").ToList()
                };
            }
        }

        /// <summary>
        /// Zapisuje wiersz audytu zmiany wiersza tabeli (jak wyzwalacz): kolumny proste, których wartość się zmieniła; wiersze jednego zapisu mają tę samą datę.
        /// </summary>
        internal void Record<T>(WorkingContext ctxt, DateTime auditDate, string tableName, int offerId, int rowId, T oldRow, T newRow) where T : class
        {
            var changes = new FieldChangeList();
            // Only properties that IsColumn accepts are compared, so navigation properties and
            // collections are skipped; Id is skipped because rowId already identifies the row.
            foreach (var property in typeof(T).GetProperties().Where(x => IsColumn(x.PropertyType) && x.Name != "Id"))
            {
                // A missing side (null row) yields null values, so an insert lists every non-null
                // column with OldValue null and a delete lists them with NewValue null; columns
                // that are null on both sides are skipped.
                var oldValue = oldRow == null ? null : Format(property.GetValue(oldRow));
                var newValue = newRow == null ? null : Format(property.GetValue(newRow));
                // The comparison is on formatted strings, so a DateTime that differs only in time
                // of day counts as unchanged, while the decimals 2.5 and 2.50 format differently
                // and count as changed.
                if (oldValue != newValue)
                {
                    changes.Items.Add(new FieldChange { FieldName = property.Name, OldValue = oldValue, NewValue = newValue });
                }
            }

            // An update that changes no compared column leaves no history row.
            if (changes.Items.Count == 0)
            {
                return;
            }

            var history = ctxt.DbContext.Set<OfferHistoryRow>();
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(FieldChangeList)).Serialize(writer, changes);
                // The row type follows from which side is null: a null old row gives Insert, a
                // null new row gives Delete, and both present gives Update.
                history.Add(new OfferHistoryRow
                {
                    Id = ctxt.DbContext.NextId<OfferHistoryRow>(x => x.Id),
                    TableName = tableName,
                    OfferId = offerId,
                    OrignalRowId = rowId,
                    AuditUserName = loginService.CurrentUser != null ? loginService.CurrentUser.Login : string.Empty,
                    AuditDate = auditDate,
                    AdditionalInfo = oldRow == null ? "Insert" : newRow == null ? "Delete" : "Update",
                    ColumnsChanges = writer.ToString()
                });
            }
        }

        private static bool IsColumn(Type type)
        {
            // Nullable columns are judged by their underlying type, so int? and DateTime? count as
            // columns.
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        private static string Format(object value)
        {
            // Booleans become "1" or "0", dates are kept only to the day, enums become their
            // integer value, and everything else becomes invariant-culture text; for example, a
            // decimal 1234.5 gives "1234.5" whatever the user's locale.
            switch (value)
            {
                case null:
                    return null;
                case bool flag:
                    return flag ? "1" : "0";
                case DateTime date:
                    return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case Enum item:
                    return Convert.ToInt32(item).ToString(CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
