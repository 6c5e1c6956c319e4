/*
 * Supplies offer windows with data from the company's trading tables. This covers catalog articles
 * with net prices per price letter, VAT rates, units, payment forms and registers, price types,
 * currencies, address hints and orders made from offers. Each public reader opens its own
 * WorkingContext and materializes its result before disposing it; the two queryable sources run in
 * a context the caller owns. Article reads all pass through MapArticles, which loads the price
 * tables once per call. OffersListQueryableSource narrows the repository's offer query by the
 * article filters set on it beforehand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contacts.ApplicationLayer.Managers;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Repositories;
using Contacts.Interfaces.Sources;
using PrilaDex.Common.Application;
using CashRegistry = PrilaDex.Handel.BusinessLayer.Entities.CashRegistry;
using Contractor = PrilaDex.HandelBusinessLayer.Entities.Contractor;
using Currency = PrilaDex.HandelBusinessLayer.Entities.Currency;
using PaymentForm = PrilaDex.Handel.BusinessLayer.Entities.PaymentForm;
using ProductSellingPrice = PrilaDex.Handel.BusinessLayer.Entities.ProductSellingPrice;
using ProductSetComponent = PrilaDex.Handel.BusinessLayer.Entities.ProductSetComponent;
using ProductsShort = PrilaDex.Handel.BusinessLayer.Entities.ProductsShort;
using SellingPriceType = PrilaDex.Handel.BusinessLayer.Entities.Pricing.SellingPriceType;
using VatRate = PrilaDex.HandelBusinessLayer.Entities.VatRate;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    /// <summary>
    /// Artykuły katalogu firmy (towary, usługi, zestawy z cenami A-D), stawki VAT i jednostki miary dla ofert.
    /// </summary>
    public class OfferArticleService : IOfferArticleService
    {
        public List<ArticleDTO> GetArticleDtosAll()
        {
            using (var ctxt = new WorkingContext())
            {
                // Products are ordered by Code, and that order carries through to the returned
                // list.
                return MapArticles(ctxt, ctxt.DbContext.Set<ProductsShort>().OrderBy(x => x.Code));
            }
        }

        public List<ArticleDTO> GetArticleDtosForSet(int setId)
        {
            using (var ctxt = new WorkingContext())
            {
                // Each component of the set is matched to its product by ProductId. Components
                // whose product no longer exists give null and are dropped. A product listed twice
                // in the set appears twice.
                return MapArticles(ctxt, ctxt.DbContext.Set<ProductSetComponent>().Where(x => x.SetId == setId)
                    .Select(component => ctxt.DbContext.Set<ProductsShort>().SingleOrDefault(x => x.Id == component.ProductId)).Where(x => x != null));
            }
        }

        public ArticleDTO GetArticleDto(int articleId)
        {
            using (var ctxt = new WorkingContext())
            {
                // MapArticles still loads every price type and price before this one product is
                // mapped. The result is null when no product has the id.
                return MapArticles(ctxt, ctxt.DbContext.Set<ProductsShort>().Where(x => x.Id == articleId)).SingleOrDefault();
            }
        }

        public IQueryable<ArticleShortDTO> GetArticleShortDtosQueryable(WorkingContext workingContext)
        {
            // A light projection meant to be composed into larger queries; its enumeration must
            // happen inside the caller's context.
            return workingContext.DbContext.Set<ProductsShort>().AsQueryable()
                .Select(x => new ArticleShortDTO { Id = x.Id, Code = x.Code, Name = x.Name, ArticleType = (ArticleType)x.Type });
        }

        public List<VatRateDTO> GetVatRatesList()
        {
            using (var ctxt = new WorkingContext())
            {
                // Value is stored as a fraction: 0.23 gives Rate 23 and Name "23%". The "0.##"
                // format keeps up to two decimals and drops trailing zeros, so 0.08 gives "8%".
                return ctxt.DbContext.Set<VatRate>().Select(x => new VatRateDTO { Id = x.Id, Rate = (decimal)x.Value * 100, Name = ((decimal)x.Value * 100).ToString("0.##") + "%" }).ToList();
            }
        }

        public List<UnitOfMeasurement> GetUnitsOfMeasurmentForNonCatalogArticle()
        {
            using (var ctxt = new WorkingContext())
            {
                // Ordered by name for the unit picker.
                return ctxt.DbContext.Set<UnitOfMeasurement>().OrderBy(x => x.Name).ToList();
            }
        }

        public bool CanNegotiateDocumentPriceType(int? contractorId)
        {
            using (var ctxt = new WorkingContext())
            {
                // A null contractor gives false before any query runs. Otherwise the result is
                // true only for an existing contractor with Negotiation set.
                return contractorId.HasValue && ctxt.DbContext.Set<Contractor>().Any(x => x.Id == contractorId && x.Negotiation);
            }
        }

        public decimal GetContractorDiscountPercent(int? contractorId)
        {
            using (var ctxt = new WorkingContext())
            {
                // A null id matches no row, so contractor stays null.
                var contractor = ctxt.DbContext.Set<Contractor>().SingleOrDefault(x => x.Id == contractorId);
                // The result is 0 for an unknown or null contractor; otherwise the stored Discount
                // is converted to decimal.
                return contractor == null ? 0 : (decimal)contractor.Discount;
            }
        }

        /// <summary>
        /// Podgląd artykułu otwiera karta towaru modułu Handel (okno hosta); tu zapisuje się, który artykuł.
        /// </summary>
        public List<int?> OpenedPreviews { get; } = new List<int?>();

        public void ShowArticlePreview(int? articleId)
        {
            // Only appends; the host reads the list to open article cards.
            OpenedPreviews.Add(articleId);
        }

        /// <summary>
        /// Produkty katalogu firmy jako artykuły oferty: rodzaj (0 towar, 1 usługa, 2 zestaw) i ceny netto według litery typu ceny.
        /// </summary>
        private static List<ArticleDTO> MapArticles(WorkingContext ctxt, IEnumerable<ProductsShort> products)
        {
            // Maps each price-type Id to the first character of its Symbol. A type with an empty
            // Symbol would throw here, as would duplicate Ids.
            var letters = ctxt.DbContext.Set<SellingPriceType>().ToDictionary(x => x.Id, x => x.Symbol[0]);
            // Keeps only prices whose type is known and groups them by product. A product with no
            // prices gets an empty group, so its NetPrices dictionary is empty.
            var prices = ctxt.DbContext.Set<ProductSellingPrice>().Where(x => letters.ContainsKey(x.SellingPriceTypeId)).ToLookup(x => x.ProductId);
            // NetPrices is keyed by price letter. For example, a product with price type 1 (symbol
            // "A") at 10.00 and type 2 ("B") at 12.00 gets {A: 10.00, B: 12.00}. Two types sharing
            // a first letter for one product would make ToDictionary throw on the duplicate key.
            return products.Select(x => new ArticleDTO
            {
                Id = x.Id, Code = x.Code, Name = x.Name, ArticleType = (ArticleType)x.Type, UnitOfMeasurement = x.UnitOfMeasurement,
                VatRateId = x.VatRateId, NetPrices = prices[x.Id].ToDictionary(price => letters[price.SellingPriceTypeId], price => price.Net)
            }).ToList();
        }
    }

    /// <summary>
    /// Formy płatności firmy według rodzaju rejestru (kasa / bank).
    /// </summary>
    public class PaymentTypeService : IPaymentTypeService
    {
        public int GetDefaultPaymentFormForCurrentUser()
        {
            using (var ctxt = new WorkingContext())
            {
                // Takes the first form flagged IsDefault, with no user condition in the query; the
                // result is 0 when none is flagged.
                return ctxt.DbContext.Set<PaymentForm>().Where(x => x.IsDefault).Select(x => x.Id).FirstOrDefault();
            }
        }

        public List<PaymentTypeDTO> GetTypesByRegisterType(int registerType)
        {
            using (var ctxt = new WorkingContext())
            {
                // registerType is compared directly with the form's RegistryType; an unmatched
                // type gives an empty list.
                return ctxt.DbContext.Set<PaymentForm>().Where(x => x.RegistryType == registerType)
                    .Select(x => new PaymentTypeDTO { Id = x.Id, TypeName = x.Name }).ToList();
            }
        }
    }

    /// <summary>
    /// Rejestry płatności firmy (kasy, rachunki bankowe).
    /// </summary>
    public class PaymentRegisterService : IPaymentRegisterService
    {
        public List<PaymentRegisterDTO> GetPaymentRegisters()
        {
            using (var ctxt = new WorkingContext())
            {
                // Map is a method group, which cannot become an expression tree, so this binds to
                // Enumerable.Select. All registries are loaded and then mapped in memory.
                return ctxt.DbContext.Set<CashRegistry>().Select(Map).ToList();
            }
        }

        public PaymentRegisterDTO GetPaymentRegisterById(int id)
        {
            // The registry is loaded in its own context; the result is null when the id is
            // unknown.
            var registry = GetCashRegistryForUserById(id);
            return registry == null ? null : Map(registry);
        }

        public int GetDefaultPaymentRegistryForCurrentUser()
        {
            using (var ctxt = new WorkingContext())
            {
                // Takes the first registry flagged IsDefault, with no user condition in the query;
                // the result is 0 when none is flagged.
                return ctxt.DbContext.Set<CashRegistry>().Where(x => x.IsDefault).Select(x => x.Id).FirstOrDefault();
            }
        }

        public CashRegistry GetCashRegistryForUserById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                return ctxt.DbContext.Set<CashRegistry>().SingleOrDefault(x => x.Id == id);
            }
        }

        private static PaymentRegisterDTO Map(CashRegistry x)
        {
            // A registry with no RegistryType is reported as type 0.
            return new PaymentRegisterDTO { Id = x.Id, RegisterName = x.Name, RegistryType = x.RegistryType ?? 0 };
        }
    }

    /// <summary>
    /// Rodzaje cen sprzedaży A-D (PriceTypeManager) z identyfikatorami 1-4.
    /// </summary>
    public class PriceTypeService : IPriceTypeService
    {
        public List<PriceTypeDTO> GetAllPriceTypes()
        {
            // Ids come from list position, so the first price type is 1 and the fourth is 4.
            // Reordering PriceTypes renumbers them.
            return PriceTypeManager.PriceTypes.Select((x, i) => new PriceTypeDTO { Id = i + 1, Symbol = x.Symbol, Name = x.Name, IsGrossPrice = x.IsGrossPrice }).ToList();
        }
    }

    /// <summary>
    /// Miejscowości i kraje znane z adresów kontrahentów i kontaktów (podpowiedzi adresu dostawy).
    /// </summary>
    public class AddressDictionaryService : ITownService, ICountryService, IProvinceService
    {
        public IList<string> GetAllTowns()
        {
            using (var ctxt = new WorkingContext())
            {
                // Contractor cities and contact address towns are merged. Blank and
                // whitespace-only entries are removed, duplicates collapse to one, and the list is
                // sorted. Contacts with no Address are skipped before Town is read.
                return ctxt.DbContext.Set<Contractor>().Select(x => x.City)
                    .Concat(ctxt.DbContext.Set<Contact>().Where(x => x.Address != null).Select(x => x.Address.Town))
                    .Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().OrderBy(x => x).ToList();
            }
        }

        public IList<string> GetAllCountries()
        {
            using (var ctxt = new WorkingContext())
            {
                // Built the same way as the town list, from the Country fields.
                return ctxt.DbContext.Set<Contractor>().Select(x => x.Country)
                    .Concat(ctxt.DbContext.Set<Contact>().Where(x => x.Address != null).Select(x => x.Address.Country))
                    .Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().OrderBy(x => x).ToList();
            }
        }
    }

    /// <summary>
    /// Aktywne waluty firmy (identyfikator, symbol).
    /// </summary>
    public class OfferCurrencyDictionaryService : IOfferCurrencyDictionaryService
    {
        public IEnumerable<KeyValuePair<int, string>> GetCurrencyDictionary()
        {
            using (var ctxt = new WorkingContext())
            {
                // Only active currencies, sorted by symbol, as pairs of Id and Shortcut.
                return ctxt.DbContext.Set<Currency>().Where(x => x.IsActive).OrderBy(x => x.Shortcut)
                    .Select(x => new KeyValuePair<int, string>(x.Id, x.Shortcut)).ToList();
            }
        }
    }

    /// <summary>
    /// Zamówienia wygenerowane z ofert: ilość zrealizowana pozycji oferty i zamówienia oferty.
    /// </summary>
    public class OrderService : IOrderService, IOfferArticleQuantityCompletedService
    {
        public int GetOfferId(int orderId)
        {
            using (var ctxt = new WorkingContext())
            {
                // Takes the offer from the first position row of the order; the result is 0 when
                // the order came from no offer.
                return ctxt.DbContext.Set<OfferOrderPosition>().Where(x => x.OrderId == orderId).Select(x => x.OfferId).FirstOrDefault();
            }
        }

        public List<int> MapOrdersForOffer(int offerId)
        {
            using (var ctxt = new WorkingContext())
            {
                // The link table has one row per position, so an order appears once for each of
                // its positions; Distinct reduces this to one entry per order.
                return ctxt.DbContext.Set<OfferOrderPosition>().Where(x => x.OfferId == offerId).Select(x => x.OrderId).Distinct().ToList();
            }
        }

        public decimal GetQuantityCompleted(int offerId, int offerPositionId, string unitOfMeasurement, int? articleId)
        {
            using (var ctxt = new WorkingContext())
            {
                // Adds up the quantities ordered for this offer position across all orders. Only
                // the offer and position ids filter the rows.
                return ctxt.DbContext.Set<OfferOrderPosition>().Where(x => x.OfferId == offerId && x.OfferPositionId == offerPositionId).Sum(x => x.Quantity);
            }
        }
    }

    /// <summary>
    /// Lista ofert kartoteki klasycznej z filtrem po artykule (identyfikator albo początek kodu).
    /// </summary>
    public class OffersListQueryableSource : IOffersListQueryableSource
    {
        private readonly IOfferRepository offerRepository;

        public OffersListQueryableSource(IOfferRepository offerRepository)
        {
            this.offerRepository = offerRepository;
        }

        /// <summary>
        /// Must be set before GetQueryable is called; null means no filter by article id.
        /// </summary>
        public int? ArticleId { get; set; }

        /// <summary>
        /// Must be set before GetQueryable is called; null or empty means no filter by code.
        /// </summary>
        public string ArticleCode { get; set; }

        public IQueryable<Offer> GetQueryable(WorkingContext workingContext)
        {
            // The base query runs in the caller's context; the filters below only add Where
            // clauses to it.
            var offers = offerRepository.GetAllOffersIQueryable(workingContext);
            if (ArticleId.HasValue)
            {
                // The repository returns the ids of offers that contain the article; the query
                // keeps only those offers.
                var ids = offerRepository.GetOffersIdWithArticleId(ArticleId.Value);
                offers = offers.Where(x => ids.Contains(x.Id));
            }

            if (!string.IsNullOrEmpty(ArticleCode))
            {
                // When both filters are set, they combine as AND. For example, with ArticleId 3
                // and code "AB", an offer survives only if it appears in both id lists.
                var ids = offerRepository.GetOffersIdWithArticleCode(ArticleCode);
                offers = offers.Where(x => ids.Contains(x.Id));
            }

            return offers;
        }
    }
}
