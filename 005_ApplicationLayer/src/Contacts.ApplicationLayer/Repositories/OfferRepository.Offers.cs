/*
 * Stores classic offers with their articles, statuses, number template and tags, and each method
 * opens its own WorkingContext. SaveOffer checks the template number against other offers, stores
 * a shallow copy of the header stripped of related objects, and then syncs the offer's articles.
 * It records every changed row through OfferHistoryRepository with one shared audit date and saves
 * the context once at the end. Readers return copies made by Copy, and WithDependants attaches the
 * contact, status and articles. SetOfferStatus records history before it changes the stored row,
 * while RemoveOffer deletes articles and header without a history row.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Data.Entity.Infrastructure;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.Exceptions;
using PrilaDex.Common.Application;
using PrilaDex.Handel.Dal;
using PrilaDex.Users.Interfaces.Services;

namespace Contacts.ApplicationLayer.Repositories
{
    /// <summary>
    /// Oferty klasyczne w bazie firmy: nagłówki, pozycje, statusy, szablon numeru, tagi. Zapis oferty pilnuje unikalności
    /// numeru z szablonu (indeks unikalny) i zapisuje historię zmian kolumn, jak wyzwalacze audytu tabel ofert.
    /// </summary>
    public partial class OfferRepository
    {
        /// <summary>
        /// This is SQL Server's error number for a duplicate key in a unique index, so a duplicate
        /// template number surfaces with the same exception shape a database constraint would
        /// raise.
        /// </summary>
        private const int UniqueIndexViolation = 2601;
        private readonly ILoginService loginService;

        public OfferRepository(ILoginService loginService)
        {
            this.loginService = loginService;
        }

        public int SaveOffer(Offer offer)
        {
            using (var ctxt = new WorkingContext())
            {
                var offers = ctxt.DbContext.Set<Offer>();
                // The offer itself is excluded by Id, so saving an offer again with its own number
                // passes; another offer with the same number raises the unique-index error before
                // anything is written.
                if (offers.Any(x => x.Id != offer.Id && x.OfferNumberFromTemplate == offer.OfferNumberFromTemplate))
                {
                    throw new DbUpdateException("Błąd zapisu oferty.", new UpdateException("Błąd zapisu oferty.",
                        SqlServerError.Create(UniqueIndexViolation, "Cannot insert duplicate key row in object 'CM.Offers' with unique index 'IX_OfferNumberFromTemplate'.")));
                }

                // The copy is stored, not the caller's object. Related objects are cleared on the
                // copy only, and because Copy is shallow this leaves the caller's offer untouched.
                var stored = Copy(offer);
                stored.Contact = null;
                stored.OfferStatus = null;
                stored.Attachments = null;
                stored.Articles = null;
                stored.NoticeText = null;
                var history = new OfferHistoryRepository(loginService);
                // One timestamp covers the header and all article rows of this save, so their
                // history rows share the same date.
                var auditDate = DateTime.Now;
                // Id 0 marks a new offer, which gets the next Id and the current user as creator
                // (0 when there is no user); history logs it as an insert.
                if (offer.Id == 0)
                {
                    stored.Id = ctxt.DbContext.NextId<Offer>(x => x.Id);
                    stored.OfferCreatorId = loginService.CurrentUser != null ? loginService.CurrentUser.Id : 0;
                    offers.Add(stored);
                    history.Record(ctxt, auditDate, "Offers", stored.Id, stored.Id, null, stored);
                }
                else
                {
                    var old = offers.SingleOrDefault(x => x.Id == offer.Id);
                    if (old == null)
                    {
                        throw new EntityDeletedFromDatabaseException("Oferta została usunięta.");
                    }

                    // The creator is taken from the stored row, so editing an offer never changes
                    // its creator.
                    stored.OfferCreatorId = old.OfferCreatorId;
                    // The stored row is replaced in place rather than modified, so old stays the
                    // pre-edit version for the history comparison.
                    offers[offers.IndexOf(old)] = stored;
                    history.Record(ctxt, auditDate, "Offers", stored.Id, stored.Id, old, stored);
                }

                // Articles are saved after the header so that a new offer's generated Id is known.
                // A null article list is treated as empty, which removes every stored article of
                // the offer.
                SaveArticles(ctxt, history, auditDate, stored.Id, offer.Articles ?? new List<OfferArticle>());
                ctxt.DbContext.SaveChanges();
                return stored.Id;
            }
        }

        private static void SaveArticles(WorkingContext ctxt, OfferHistoryRepository history, DateTime auditDate, int offerId, ICollection<OfferArticle> articles)
        {
            var set = ctxt.DbContext.Set<OfferArticle>();
            // The first pass removes the stored articles of this offer whose Id is not in the
            // incoming list and logs each as a delete.
            foreach (var old in set.Where(x => x.OfferId == offerId && articles.All(a => a.Id != x.Id)).ToList())
            {
                set.Remove(old);
                history.Record(ctxt, auditDate, "OfferArticles", offerId, old.Id, old, null);
            }

            foreach (var article in articles)
            {
                var stored = Copy(article);
                stored.OfferId = offerId;
                // Matching needs both Id and OfferId, so an article carrying the Id of another
                // offer's position is treated as new and gets a fresh Id.
                var old = set.SingleOrDefault(x => x.Id == article.Id && x.OfferId == offerId);
                if (old == null)
                {
                    stored.Id = ctxt.DbContext.NextId<OfferArticle>(x => x.Id);
                    set.Add(stored);
                }
                else
                {
                    // QuantityCompleted is set from the order side in
                    // SaveOfferPositionsWithOrderPositions, so editing the offer keeps the stored
                    // value.
                    stored.QuantityCompleted = old.QuantityCompleted;
                    set[set.IndexOf(old)] = stored;
                }

                // old is null for new articles, so their history row is an Insert; for existing
                // ones only the changed columns are logged.
                history.Record(ctxt, auditDate, "OfferArticles", offerId, stored.Id, old, stored);
            }
        }

        public Offer GetOfferById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                // An Id that matches no offer is reported as a deleted offer.
                var offer = ctxt.DbContext.Set<Offer>().SingleOrDefault(x => x.Id == id);
                if (offer == null)
                {
                    throw new EntityDeletedFromDatabaseException("Oferta została usunięta.");
                }

                return WithDependants(ctxt, offer);
            }
        }

        public IQueryable<Offer> GetAllOffersIQueryable(WorkingContext workingContext)
        {
            // Execution is deferred: WithDependants runs for each offer only when the result is
            // enumerated, so the context must still be open then. That is why
            // GetAllOffersWithDependantEntities materializes the list inside its using block.
            return workingContext.DbContext.Set<Offer>().Select(x => WithDependants(workingContext, x)).AsQueryable();
        }

        public List<Offer> GetAllOffersWithDependantEntities()
        {
            using (var ctxt = new WorkingContext())
            {
                return GetAllOffersIQueryable(ctxt).ToList();
            }
        }

        /// <summary>
        /// Kopia oferty z jej kontaktem, statusem i pozycjami (oferty obu rodzajów).
        /// </summary>
        internal static Offer WithDependants(WorkingContext ctxt, Offer stored)
        {
            // Contact and status stay null when no row matches, articles come back as copies in
            // OrdinalNumber order, and attachments are always an empty list here.
            var offer = Copy(stored);
            offer.Contact = ctxt.DbContext.Set<Contact>().SingleOrDefault(x => x.ContactId == offer.ContactId);
            offer.OfferStatus = ctxt.DbContext.Set<OfferStatus>().SingleOrDefault(x => x.Id == offer.OfferStatusId);
            offer.Articles = ctxt.DbContext.Set<OfferArticle>().Where(x => x.OfferId == offer.Id).OrderBy(x => x.OrdinalNumber).Select(Copy).ToList();
            offer.Attachments = new List<PrilaDex.Handel.Interfaces.DTO.DocumentAttachment>();
            return offer;
        }

        public IEnumerable<Offer> GetOffersForContractor(OfferForContractorSearchedEvent searchedEvent)
        {
            using (var ctxt = new WorkingContext())
            {
                // A null ContactId in the event selects offers for all contacts of the contractor.
                return WithContacts(ctxt, ctxt.DbContext.Set<Offer>().Where(x => x.ContractorId == searchedEvent.ContractorId
                    && (!searchedEvent.ContactId.HasValue || x.ContactId == searchedEvent.ContactId)));
            }
        }

        public int GetLastOfferNumber(int year)
        {
            using (var ctxt = new WorkingContext())
            {
                // Numbers have the form serial/year. For year Y, the numbers "7/Y" and "12/Y" give
                // 12, a prefix that is not an integer counts as 0, and no matching offer gives 0.
                var suffix = "/" + year.ToString(CultureInfo.InvariantCulture);
                return ctxt.DbContext.Set<Offer>().Where(x => x.OfferNumber != null && x.OfferNumber.EndsWith(suffix))
                    .Select(x => int.TryParse(x.OfferNumber.Split('/')[0], out var serial) ? serial : 0)
                    .DefaultIfEmpty(0).Max();
            }
        }

        public bool CheckIfOfferNumberFromTemplateUsed(int offerId, string offerNumberFromTemplate)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<Offer>().Any(x => x.Id != offerId && x.OfferNumberFromTemplate == offerNumberFromTemplate);
            }
        }

        public string GetOfferNumberTemplate()
        {
            using (var ctxt = new WorkingContext())
            {
                // Returns the first row's template, or null when none is stored.
                return ctxt.DbContext.Set<OfferSettings>().Select(x => x.OfferNumberTemplate).FirstOrDefault();
            }
        }

        public void SaveOfferNumberTemplate(string numberTemplate)
        {
            using (var ctxt = new WorkingContext())
            {
                var settings = ctxt.DbContext.Set<OfferSettings>();
                // Settings hold a single row, so saving replaces whatever was stored.
                settings.Clear();
                settings.Add(new OfferSettings { OfferNumberTemplate = numberTemplate });
            }
        }

        public void SaveOfferStatuses(List<OfferStatus> offerStatuses)
        {
            using (var ctxt = new WorkingContext())
            {
                var set = ctxt.DbContext.Set<OfferStatus>();
                // Statuses missing from the list are removed, and this method does not itself
                // check IsOfferStatusUsedByOffer. Each incoming status with an unknown Id is then
                // added under a new Id; a known one replaces the stored row.
                set.RemoveAll(x => offerStatuses.All(s => s.Id != x.Id));
                foreach (var status in offerStatuses)
                {
                    var stored = Copy(status);
                    var old = set.SingleOrDefault(x => x.Id == status.Id);
                    if (old == null)
                    {
                        stored.Id = ctxt.DbContext.NextId<OfferStatus>(x => x.Id);
                        set.Add(stored);
                    }
                    else
                    {
                        set[set.IndexOf(old)] = stored;
                    }
                }
            }
        }

        public List<StatusOfferStatusValue> GetStatusOfferStatusValues()
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<StatusOfferStatusValue>().ToList();
            }
        }

        public StatusOfferStatusValue GetStatusOfferStatusValueById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<StatusOfferStatusValue>().SingleOrDefault(x => x.Id == id);
            }
        }

        public bool IsOfferStatusUsedByOffer(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<Offer>().Any(x => x.OfferStatusId == id);
            }
        }

        public List<OfferStatus> GetOfferStatuses()
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<OfferStatus>().OrderBy(x => x.Id).Select(Copy).ToList();
            }
        }

        /// <summary>
        /// Statusy, które może dostać kopia oferty: statusy ofert otwartych (bez wartości statusu zamykającej ofertę).
        /// </summary>
        public List<OfferStatus> GetOfferStatusesForCopy()
        {
            // Any status linked to a StatusOfferStatusValue is excluded.
            return GetOfferStatuses().Where(x => !x.StatusOfferStatusValueId.HasValue).ToList();
        }

        public void SetOfferStatus(int offerId, int statusId)
        {
            using (var ctxt = new WorkingContext())
            {
                var offer = ctxt.DbContext.Set<Offer>().SingleOrDefault(x => x.Id == offerId);
                if (offer == null)
                {
                    throw new EntityDeletedFromDatabaseException("Oferta została usunięta.");
                }

                // The history comparison runs against a changed copy before the stored row is
                // touched. Changing the row first would leave no difference to record. Setting the
                // same status records nothing.
                var changed = Copy(offer);
                changed.OfferStatusId = statusId;
                new OfferHistoryRepository(loginService).Record(ctxt, DateTime.Now, "Offers", offerId, offerId, offer, changed);
                offer.OfferStatusId = statusId;
            }
        }

        public OfferStatus GetOfferStatusById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<OfferStatus>().SingleOrDefault(x => x.Id == id);
            }
        }

        public void SaveOfferPositionsWithOrderPositions(List<OfferArticle> orderDtoArticles)
        {
            using (var ctxt = new WorkingContext())
            {
                foreach (var article in orderDtoArticles)
                {
                    // Only QuantityCompleted is taken from the order side, and Ids with no stored
                    // position are skipped.
                    var stored = ctxt.DbContext.Set<OfferArticle>().SingleOrDefault(x => x.Id == article.Id);
                    if (stored != null)
                    {
                        stored.QuantityCompleted = article.QuantityCompleted;
                    }
                }
            }
        }

        public List<int> GetOffersIdWithArticleId(int articleId)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<OfferArticle>().Where(x => x.ArticleId == articleId).Select(x => x.OfferId).Distinct().ToList();
            }
        }

        public List<int> GetOffersIdWithArticleCode(string code)
        {
            using (var ctxt = new WorkingContext())
            {
                // This is a case-insensitive prefix match. Articles without a code never match,
                // and an offer with several matching articles appears once.
                return ctxt.DbContext.Set<OfferArticle>().Where(x => x.ArticleCode != null && x.ArticleCode.StartsWith(code, StringComparison.OrdinalIgnoreCase))
                    .Select(x => x.OfferId).Distinct().ToList();
            }
        }

        public List<int> GetOffersWithValue(decimal? valueFrom, decimal? valueTo)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<Offer>().Where(x =>
                {
                    // Gross-price offers are compared by their gross total and the others by the
                    // net total after discount. Each bound is inclusive, and a null bound is open.
                    var value = x.IsGrossPrice ? x.SummaryGrossPrice : x.SummaryNetPriceAfterDiscount;
                    return (!valueFrom.HasValue || value >= valueFrom) && (!valueTo.HasValue || value <= valueTo);
                }).Select(x => x.Id).ToList();
            }
        }

        public void RemoveOffers(IEnumerable<int> ids)
        {
            // ToList takes the ids once up front; each offer is then removed in its own context.
            foreach (var id in ids.ToList())
            {
                RemoveOffer(id);
            }
        }

        public void RemoveOffer(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                // Articles are removed first, then the header. No history row is recorded, and an
                // unknown id removes nothing.
                ctxt.DbContext.Set<OfferArticle>().RemoveAll(x => x.OfferId == id);
                ctxt.DbContext.Set<Offer>().RemoveAll(x => x.Id == id);
            }
        }

        public void SaveNewTags(List<dynamic> tags)
        {
            using (var ctxt = new WorkingContext())
            {
                var stored = ctxt.DbContext.Set<OfferTag>();
                // Each element is converted to string, and names already present in the set are
                // skipped.
                foreach (string tag in tags)
                {
                    if (!stored.Any(x => x.Name == tag))
                    {
                        stored.Add(new OfferTag { Name = tag });
                    }
                }
            }
        }

        public List<string> GetAllTags()
        {
            using (var ctxt = new WorkingContext())
            {
                // Returns tag names sorted alphabetically.
                return ctxt.DbContext.Set<OfferTag>().Select(x => x.Name).OrderBy(x => x).ToList();
            }
        }

        public List<int> GetOrderPositionForOfferPosition(int offerId, int offerPositionId)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<OfferOrderPosition>().Where(x => x.OfferId == offerId && x.OfferPositionId == offerPositionId)
                    .Select(x => x.OrderPositionId).ToList();
            }
        }

        /// <summary>
        /// MemberwiseClone is protected, so it is called through reflection to copy a row of any
        /// type.
        /// </summary>
        private static readonly MethodInfo MemberwiseCloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Płytka kopia wiersza (jak odczyt z bazy: zmiany kopii nie zmieniają wiersza).
        /// </summary>
        internal static T Copy<T>(T row)
        {
            // Fields are copied by value, so reference members such as Contact or Articles stay
            // shared with the original until they are replaced, as SaveOffer and WithDependants
            // do.
            return (T)MemberwiseCloneMethod.Invoke(row, null);
        }
    }
}
