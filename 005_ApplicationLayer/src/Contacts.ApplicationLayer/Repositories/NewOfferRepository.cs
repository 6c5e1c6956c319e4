/*
 * Reads and saves offers together with their single contractor-and-receiver record, and manages
 * offer kinds. NewOfferRepository leaves the rest of the offer to the injected IOfferRepository
 * and its static helpers. It adds only the contractor-and-receiver row and a payments sum.
 * OfferKindsRepository adds, replaces and lists OfferKind rows, each call in its own
 * WorkingContext.
 */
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
        private readonly IOfferRepository offerRepository;

        public NewOfferRepository(IOfferRepository offerRepository)
        {
            this.offerRepository = offerRepository;
        }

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

                // OfferRepository.WithDependants builds the returned offer. At most one
                // contractor-and-receiver row per offer is expected, and with none the property
                // stays null.
                var offer = OfferRepository.WithDependants(ctxt, stored);
                offer.OfferContractorAndReceiver = db.Set<OfferContractorAndReceiver>().Where(x => x.OfferId == id).Select(OfferRepository.Copy).SingleOrDefault();
                return offer;
            }
        }

        public int Save(Offer offer)
        {
            // SaveOffer runs first so that its returned Id can key the contractor-and-receiver
            // row.
            var id = offerRepository.SaveOffer(offer);
            using (var ctxt = new WorkingContext())
            {
                var parties = ctxt.DbContext.Set<OfferContractorAndReceiver>();
                // The row is replaced, not updated: any previous row for the offer is removed, and
                // a null OfferContractorAndReceiver leaves none. The caller's object also receives
                // the OfferId.
                parties.RemoveAll(x => x.OfferId == id);
                if (offer.OfferContractorAndReceiver != null)
                {
                    offer.OfferContractorAndReceiver.OfferId = id;
                    parties.Add(OfferRepository.Copy(offer.OfferContractorAndReceiver));
                }

                return id;
            }
        }

        public decimal GetDocumentPaymentsSum(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                // Sums payments recorded against the offer documents table for this id; with no
                // payments the sum is 0.
                return ctxt.DbContext.Set<DocumentPayment>().Where(x => x.TableId == (int)Tables.DokumentyOferta && x.DocumentId == id).Sum(x => x.Amount);
            }
        }
    }

    /// <summary>
    /// Rodzaje ofert w bazie firmy.
    /// </summary>
    public class OfferKindsRepository : IOfferKindsRepository
    {
        /// <summary>
        /// The caller's object itself receives the new Id and is added, not a copy.
        /// </summary>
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

                // Irremovable always keeps the stored value, so an update cannot change it. The
                // caller's object then takes the stored one's place in the set.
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
