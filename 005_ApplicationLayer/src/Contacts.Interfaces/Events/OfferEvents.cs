/*
 * Event payloads for offer changes, for an offer search on a contractor, and for orders generated
 * from offer positions.
 */
using System.Collections.Generic;

namespace Contacts.Interfaces.Events
{
    public class NewOfferEvent
    {
        public NewOfferEvent(int offerId)
        {
            OfferId = offerId;
        }

        public int OfferId { get; }
    }

    public class OfferModifiedEvent
    {
        public OfferModifiedEvent(int offerId)
        {
            OfferId = offerId;
        }

        public int OfferId { get; }
    }

    public class OfferRemovedEvent
    {
        public OfferRemovedEvent(int offerId)
        {
            OfferId = offerId;
        }

        public int OfferId { get; }
    }

    /// <summary>
    /// Wyszukanie ofert kontrahenta (opcjonalnie tylko jego kontaktu).
    /// </summary>
    public class OfferForContractorSearchedEvent
    {
        /// <summary>
        /// The same type is passed to IOfferApplicationService.GetOffers as its search input.
        /// </summary>
        public int ContractorId { get; set; }
        public int? ContactId { get; set; }
    }

    /// <summary>
    /// Z pozycji oferty wygenerowano zamówienie (identyfikatory pozycji oferty).
    /// </summary>
    public class OrderGneneretedForOfferEvent
    {
        /// <summary>
        /// Ids starts as an empty list and is settable, so a publisher can add to it or replace it.
        /// </summary>
        public List<int> Ids { get; set; } = new List<int>();
    }
}
