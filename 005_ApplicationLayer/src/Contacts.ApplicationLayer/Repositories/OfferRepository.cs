/*
 * Answers offer queries from the contact side: whether a contact has any offer, and which offers
 * belong to a contact or a contractor. Results are materialized as lists while the context is
 * open, and each offer gets its Contact attached by ContactId.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Repositories;
using PrilaDex.Common.Application;

namespace Contacts.ApplicationLayer.Repositories
{
    /// <summary>
    /// Oferty w bazie firmy (tu: zapytania, których potrzebują kontakty).
    /// </summary>
    public partial class OfferRepository : IOfferRepository
    {
        public bool IsUserConnected(int contactId)
        {
            using (var ctxt = new WorkingContext())
            {
                // True when at least one offer references the contact.
                return ctxt.DbContext.Set<Offer>().Any(x => x.ContactId == contactId);
            }
        }

        public IEnumerable<Offer> GetOffersForContact(int contactId)
        {
            using (var ctxt = new WorkingContext())
            {
                return WithContacts(ctxt, ctxt.DbContext.Set<Offer>().Where(x => x.ContactId == contactId));
            }
        }

        public IEnumerable<Offer> GetOffersForContractor(int contractorId)
        {
            using (var ctxt = new WorkingContext())
            {
                return WithContacts(ctxt, ctxt.DbContext.Set<Offer>().Where(x => x.ContractorId == contractorId));
            }
        }

        private static List<Offer> WithContacts(WorkingContext ctxt, IEnumerable<Offer> offers)
        {
            var contacts = ctxt.DbContext.Set<Contact>();
            // Materializing first lets each offer get its contact and keeps the result usable
            // after the context is disposed; Contact stays null when no contact matches.
            var result = offers.ToList();
            foreach (var offer in result)
            {
                offer.Contact = contacts.SingleOrDefault(x => x.ContactId == offer.ContactId);
            }
            return result;
        }
    }
}
