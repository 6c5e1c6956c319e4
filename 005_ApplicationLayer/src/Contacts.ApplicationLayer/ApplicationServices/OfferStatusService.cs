/*
 * Application service for offer statuses that passes every call straight to IOfferRepository, with
 * one exception: GetStatusOfferStatusValueById returns null for a missing id without calling the
 * repository.
 */
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Repositories;
using System.Collections.Generic;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    /// <summary>
    /// Its only state is the repository given in the constructor.
    /// </summary>
    public class OfferStatusService : IOfferStatusService
    {
        private readonly IOfferRepository _offerRepository;

        public OfferStatusService(IOfferRepository offerRepository)
        {
            _offerRepository = offerRepository;
        }

        public void SaveOfferStatuses(List<OfferStatus> offerStatuses)
        {
            _offerRepository.SaveOfferStatuses(offerStatuses);
        }

        public List<StatusOfferStatusValue> GetStatusOfferStatusValues()
        {
            return _offerRepository.GetStatusOfferStatusValues();
        }

        /// <summary>
        /// A null id yields null; any other id is passed to the repository as a plain int.
        /// </summary>
        public StatusOfferStatusValue GetStatusOfferStatusValueById(int? id)
        {
            if (!id.HasValue)
            {
                return null;
            }

            return _offerRepository.GetStatusOfferStatusValueById(id.Value);
        }

        /// <summary>
        /// Answers whether any offer still refers to the status with this id, as reported by the
        /// repository.
        /// </summary>
        public bool IsOfferStatusUsedByOffer(int id)
        {
            return _offerRepository.IsOfferStatusUsedByOffer(id);
        }

        public List<OfferStatus> GetOfferStatuses()
        {
            return _offerRepository.GetOfferStatuses();
        }

        /// <summary>
        /// The repository decides which statuses are offered for copying.
        /// </summary>
        public List<OfferStatus> GetOfferStatusesForCopy()
        {
            return _offerRepository.GetOfferStatusesForCopy();
        }

        /// <summary>
        /// Links the offer to the status by their ids; the write itself is done by the repository.
        /// </summary>
        public void SetOfferStatus(int offerId, int statusId)
        {
            _offerRepository.SetOfferStatus(offerId, statusId);
        }

        public OfferStatus GetOfferStatusById(int id)
        {
            return _offerRepository.GetOfferStatusById(id);
        }
    }
}
