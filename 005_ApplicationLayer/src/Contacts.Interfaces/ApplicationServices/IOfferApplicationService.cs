/*
 * Contracts for the offer module. The offer service covers saving, numbering, searching,
 * attachments, tags and removal. Separate services cover statuses, report templates, change
 * history, catalog articles, payments, price types, dictionaries, completed quantities and orders.
 * Several search methods return plain lists of offer ids rather than offers.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.DTOs.LocalizableDTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.DTO;
using Contacts.Interfaces.Events;
using PrilaDex.Common.Application;
using CashRegistry = PrilaDex.Handel.BusinessLayer.Entities.CashRegistry;

namespace Contacts.Interfaces.ApplicationServices
{
    public partial interface IOfferApplicationService
    {
        /// <summary>
        /// Callers that omit offerNumberRegenerationNeeded pass false; NumberOffer takes the same
        /// flag with no default.
        /// </summary>
        int SaveOffer(Offer offer, bool offerNumberRegenerationNeeded = false);
        int SetOfferNumber(Offer offer);
        void NumberOffer(Offer offer, bool offerNumberRegenerationNeeded);
        List<OfferGroupedByContactDTO> GetOffersForContractor(int contractorId);
        List<OfferGroupedByContactDTO> GetOffers(OfferForContractorSearchedEvent searchedEvent);
        OfferLocalizableDTO MakeLocalizedOffer(Offer offer);
        void SaveOfferPositionsWithOrderPositions(List<OfferArticle> orderDtoArticles);
        /// <summary>
        /// serialNumberParam is optional and defaults to null.
        /// </summary>
        string GetOfferNumber(Offer offer, int? serialNumberParam = null);
        Offer GetOfferById(int id);
        bool IsUserConnected(int id);
        List<Offer> GetAllOffersWithDependantEntities();
        List<OfferAttachment> GetAttachmentsForOffer(int offerId);
        OfferAttachment GetAttachmentWithBinaryById(int id);
        /// <summary>
        /// These three lookups return offer ids. In GetOffersWithValue each bound is nullable, so a
        /// range can be open on one side.
        /// </summary>
        List<int> GetOffersIdWithArticleId(int articleId);
        List<int> GetOffersIdWithArticleCode(string code);
        List<int> GetOffersWithValue(decimal? valueFrom, decimal? valueTo);
        /// <summary>
        /// Removal is offered both for many ids at once and for a single id.
        /// </summary>
        void RemoveOffers(IEnumerable<int> ids);
        void RemoveOffer(int id);
        void SaveOfferNumberTemplate(string numberTemplate);
        string GetOfferNumberTemplate();
        int GetLastOfferNumber(int year);
        void SaveNewTags(List<dynamic> list);
        List<string> GetAllTags();
        List<int> GetOrderPositionForOfferPosition(int offerId, int offerPositionId);
    }

    public partial interface IOfferStatusService
    {
        /// <summary>
        /// Statuses are saved as a whole list in one call, and IsOfferStatusUsedByOffer checks a
        /// single status id against offers.
        /// </summary>
        void SaveOfferStatuses(List<OfferStatus> offerStatuses);
        List<StatusOfferStatusValue> GetStatusOfferStatusValues();
        /// <summary>
        /// Takes a nullable id, matching the nullable StatusOfferStatusValueId on OfferStatus.
        /// </summary>
        StatusOfferStatusValue GetStatusOfferStatusValueById(int? id);
        bool IsOfferStatusUsedByOffer(int id);
        List<OfferStatus> GetOfferStatuses();
        List<OfferStatus> GetOfferStatusesForCopy();
        void SetOfferStatus(int offerId, int statusId);
        OfferStatus GetOfferStatusById(int id);
    }

    public partial interface IReportTemplateService
    {
        List<ReportTemplate> GetReportTemplates();
        string GetPathToReportTemplates();
        string GetPathToNewReportTemplate();
    }

    public partial interface IOfferHistoryApplicationService
    {
        IEnumerable<ChangeSetDTO> GetOfferChangeSets(int offerId);
        /// <summary>
        /// Takes a columns-changes string and a group id, matching OfferHistoryRow.ColumnsChanges
        /// and FieldChange.GroupId, and returns FieldChange items.
        /// </summary>
        List<FieldChange> PrepareFieldChanges(string columnsChanges, int groupId);
    }

    /// <summary>
    /// Artykuły katalogu, stawki VAT i jednostki miary dla pozycji oferty.
    /// </summary>
    public partial interface IOfferArticleService
    {
        List<ArticleDTO> GetArticleDtosAll();
        List<ArticleDTO> GetArticleDtosForSet(int setId);
        ArticleDTO GetArticleDto(int articleId);
        IQueryable<ArticleShortDTO> GetArticleShortDtosQueryable(WorkingContext workingContext);
        List<VatRateDTO> GetVatRatesList();
        List<UnitOfMeasurement> GetUnitsOfMeasurmentForNonCatalogArticle();
        /// <summary>
        /// Both calls take a nullable contractorId, so they can be called with no contractor
        /// chosen.
        /// </summary>
        bool CanNegotiateDocumentPriceType(int? contractorId);
        decimal GetContractorDiscountPercent(int? contractorId);
        void ShowArticlePreview(int? articleId);
    }

    public partial interface IPaymentTypeService
    {
        int GetDefaultPaymentFormForCurrentUser();
        List<PaymentTypeDTO> GetTypesByRegisterType(int registerType);
    }

    public partial interface IPaymentRegisterService
    {
        List<PaymentRegisterDTO> GetPaymentRegisters();
        PaymentRegisterDTO GetPaymentRegisterById(int id);
        int GetDefaultPaymentRegistryForCurrentUser();
        /// <summary>
        /// Returns the aliased CashRegistry entity type, not a DTO like the other methods here.
        /// </summary>
        CashRegistry GetCashRegistryForUserById(int id);
    }

    public partial interface IPriceTypeService
    {
        List<PriceTypeDTO> GetAllPriceTypes();
    }

    public partial interface ITownService
    {
        IList<string> GetAllTowns();
    }

    public partial interface ICountryService
    {
        IList<string> GetAllCountries();
    }

    public partial interface IProvinceService
    {
    }

    public partial interface IOfferCurrencyDictionaryService
    {
        IEnumerable<KeyValuePair<int, string>> GetCurrencyDictionary();
    }

    public partial interface IOfferArticleQuantityCompletedService
    {
        /// <summary>
        /// The completed quantity is asked per offer position, with the unit and an optional
        /// article id passed in as well.
        /// </summary>
        decimal GetQuantityCompleted(int offerId, int offerPositionId, string unitOfMeasurement, int? articleId);
    }

    public partial interface IOrderService
    {
        /// <summary>
        /// Maps both ways: an order id gives one offer id, and an offer id gives a list of ints.
        /// </summary>
        int GetOfferId(int orderId);
        List<int> MapOrdersForOffer(int offerId);
    }
}
