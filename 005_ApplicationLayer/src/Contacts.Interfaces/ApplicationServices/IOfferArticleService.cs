using System.Collections.Generic;
using Contacts.BusinessLayer.DTOs;

namespace Contacts.Interfaces.ApplicationServices
{
    /// <summary>
    /// Towary i usługi programu widziane przez oferty.
    /// </summary>
    public partial interface IOfferArticleService
    {
        List<ArticleDTO> GetArticleDtosAll();
    }

    /// <summary>
    /// Statusy ofert.
    /// </summary>
    public partial interface IOfferStatusService
    {
        List<Contacts.BusinessLayer.Model.OfferStatus> GetOfferStatuses();
    }

    /// <summary>
    /// Oferty: numeracja i etykiety.
    /// </summary>
    public partial interface IOfferApplicationService
    {
        string GetOfferNumber(Contacts.BusinessLayer.Model.Offer offer, int? serialNumberParam = null);

        List<string> GetAllTags();
    }
}
