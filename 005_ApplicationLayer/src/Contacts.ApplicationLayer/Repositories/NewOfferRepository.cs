using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Exceptions;
using Contacts.Interfaces.Repositories;
using Contacts.Interfaces.Repositories.NewOffer;
using PrilaDex.Common.Application;
using PrilaDex.Handel.BusinessLayer.Entities;
using PrilaDex.Handel.Core.Constants;

namespace Contacts.ApplicationLayer.Repositories
{
    /// <summary>
    /// Oferty (nowe) w bazie firmy: nagłówek, pozycje i dane kontrahenta i odbiorcy (przez kontekst pracy).
    /// </summary>
    public class NewOfferRepository : INewOfferRepository
    {
        public Offer Get(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                var db = ctxt.DbContext;
                var stored = db.Set<Offer>().SingleOrDefault(x => x.Id == id);
                if (stored == null)
                {
                    throw new EntityDeletedFromDatabaseException("Oferta " + id + " została usunięta z bazy danych.");
                }

                var offer = OfferRepository.WithDependants(ctxt, stored);
                offer.OfferContractorAndReceiver = db.Set<OfferContractorAndReceiver>().Where(x => x.OfferId == id).Select(OfferRepository.Copy).SingleOrDefault();
                return offer;
            }
        }

        public int Save(Offer offer)
        {
            using (var ctxt = new WorkingContext())
            {
                var db = ctxt.DbContext;
                var offers = db.Set<Offer>();
                if (offer.Id == 0)
                {
                    offer.Id = db.NextId<Offer>(x => x.Id);
                    offer.Articles.ToList().ForEach(x => x.Id = 0);
                }
                else if (!offers.Any(x => x.Id == offer.Id))
                {
                    throw new EntityDeletedFromDatabaseException("Oferta " + offer.Id + " została usunięta z bazy danych.");
                }

                offers.RemoveAll(x => x.Id == offer.Id);
                var stored = OfferRepository.Copy(offer);
                stored.Articles = new List<OfferArticle>();
                stored.OfferContractorAndReceiver = null;
                stored.Contact = null;
                stored.OfferStatus = null;
                offers.Add(stored);

                var articles = db.Set<OfferArticle>();
                var keptIds = offer.Articles.Where(x => x.Id != 0).Select(x => x.Id).ToList();
                articles.RemoveAll(x => x.OfferId == offer.Id && !keptIds.Contains(x.Id));
                foreach (var article in offer.Articles)
                {
                    article.OfferId = offer.Id;
                    if (article.Id == 0)
                    {
                        article.Id = db.NextId<OfferArticle>(x => x.Id);
                    }

                    articles.RemoveAll(x => x.Id == article.Id);
                    articles.Add(OfferRepository.Copy(article));
                }

                var parties = db.Set<OfferContractorAndReceiver>();
                parties.RemoveAll(x => x.OfferId == offer.Id);
                if (offer.OfferContractorAndReceiver != null)
                {
                    offer.OfferContractorAndReceiver.OfferId = offer.Id;
                    parties.Add(OfferRepository.Copy(offer.OfferContractorAndReceiver));
                }

                return offer.Id;
            }
        }

        public decimal GetDocumentPaymentsSum(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<DocumentPayment>().Where(x => x.TableId == (int)Tables.DokumentyOferta && x.DocumentId == id).Sum(x => x.Amount);
            }
        }
    }

    /// <summary>
    /// Rodzaje ofert w bazie firmy.
    /// </summary>
    public class OfferKindsRepository : IOfferKindsRepository
    {
        public int AddNewKind(OfferKind kind)
        {
            using (var ctxt = new WorkingContext())
            {
                kind.Id = ctxt.DbContext.NextId<OfferKind>(x => x.Id);
                ctxt.DbContext.Set<OfferKind>().Add(kind);
                return kind.Id;
            }
        }

        public void UpdateKind(OfferKind kind)
        {
            using (var ctxt = new WorkingContext())
            {
                var kinds = ctxt.DbContext.Set<OfferKind>();
                var stored = kinds.SingleOrDefault(x => x.Id == kind.Id);
                if (stored == null)
                {
                    throw new EntityDeletedFromDatabaseException("Rodzaj oferty " + kind.Id + " został usunięty z bazy danych.");
                }

                kind.Irremovable = stored.Irremovable;
                kinds[kinds.IndexOf(stored)] = kind;
            }
        }

        public OfferKind GetById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<OfferKind>().SingleOrDefault(x => x.Id == id);
            }
        }

        public List<OfferKind> GetAll()
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<OfferKind>().OrderBy(x => x.CardName).ToList();
            }
        }
    }
}
