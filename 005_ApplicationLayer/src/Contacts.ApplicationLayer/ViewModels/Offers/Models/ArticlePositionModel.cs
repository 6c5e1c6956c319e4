/*
 * Holds one offer position being edited and keeps its prices and values consistent as the user
 * changes them. A position is filled either from a stored OfferArticle, keeping its saved prices,
 * or from an article Id. It stays passive until EndInitialization supplies the calculator and
 * article services and loads the catalog article. After that, article and header changes go
 * through RecalculateRow (catalog price, contractor discount, then discount), and discount or
 * price-list changes go through ApplyDiscount. Every path ends in RecalculateValues, which raises
 * PropertyChanged for each value and then PostionRecalculated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Managers;

namespace Contacts.ApplicationLayer.ViewModels.Offers.Models
{
    /// <summary>
    /// Pozycja oferty klasycznej z logiką cen. Cena startowa to cena katalogowa artykułu dla rodzaju ceny oferty
    /// (netto albo brutto, w walucie oferty); cena cennikowa to cena startowa po upuście stałym kontrahenta; cena to cena
    /// cennikowa po rabacie pozycji (procent) albo cena wpisana (rabat własny, procent liczony z ceny). Wartości: przed
    /// rabatem = cena cennikowa * ilość, po rabacie = cena * ilość, kwota rabatu = ich różnica; netto / VAT / brutto liczone
    /// od wartości po rabacie w podstawie oferty.
    /// </summary>
    public class ArticlePositionModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Both services stay null until EndInitialization, and every recalculation path uses them,
        /// which is why setters recalculate only once initialized.
        /// </summary>
        private IOfferArticleCalculatorService calculator;
        private IOfferArticleService articleService;
        /// <summary>
        /// Set by EndInitialization; before that, setters only store values, so the constructors
        /// and object initializers trigger no calculations.
        /// </summary>
        private bool initialized;
        private int? articleId;
        private int? defaultVatRate;
        private decimal? discountPercent;
        private decimal priceListPrice;
        private decimal price;
        private decimal quantity;
        private decimal quantityCompleted;
        private bool canEditPositionInCumulativeDiscountChange;
        private DateTime? plannedCompletionDate;
        private string nonCatalogArticleName;
        private string unitOfMeasurement;

        public ArticlePositionModel(OfferArticle article)
        {
            Id = article.Id;
            articleId = article.ArticleId;
            ArticleName = article.ArticleName;
            ArticleCode = article.ArticleCode;
            ArticleType = article.ArticleType;
            unitOfMeasurement = article.UnitOfMeasurement;
            // A VAT rate id of 0 or less is treated as not set.
            defaultVatRate = article.VatRateId > 0 ? (int?)article.VatRateId : null;
            IsCustomDiscount = article.IsCustomDiscount;
            DiscountAmount = article.DiscountAmount;
            discountPercent = article.DiscountPercent;
            // Stored prices and values are taken as they are, with no recalculation.
            StartPrice = article.StartPrice;
            priceListPrice = article.PriceListPrice;
            price = article.Price;
            nonCatalogArticleName = article.NonCatalogArticleName;
            quantity = article.Quantity;
            ValueAfterDiscount = article.ValueAfterDiscount;
            ValueBeforDiscount = article.ValueBeforDiscount;
            // The stored price type string is rebuilt with its first character as the symbol and
            // the whole string as the name, so "A" gives Symbol 'A' and Name "A".
            PriceType = string.IsNullOrEmpty(article.PriceType) ? null : new PriceTypeDTO { Symbol = article.PriceType[0], Name = article.PriceType };
            ValueNet = article.ValueNet;
            ValueGross = article.ValueGross;
            ValueVat = article.ValueVAT;
            OrdinalNumber = article.OrdinalNumber;
            plannedCompletionDate = article.PlannedCompletionDate;
            ExtraData = article.ExtraData ?? new Dictionary<string, object>();
            quantityCompleted = article.QuantityCompleted;
        }

        public ArticlePositionModel(int articleId)
        {
            this.articleId = articleId;
            // A new position starts with quantity 1 and zero prices, which EndInitialization fills
            // from the catalog.
            quantity = 1;
            ExtraData = new Dictionary<string, object>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event Action PostionRecalculated;

        public int? Id { get; set; }

        public int? ArticleId
        {
            get { return articleId; }
            set
            {
                // Reassigning the same article does nothing, so prices are not reset and the
                // completed quantity is not flagged.
                if (articleId == value)
                {
                    return;
                }

                articleId = value;
                OnPropertyChanged();
                if (initialized)
                {
                    // After initialization, a different article replaces the name, code, unit and
                    // VAT rate from the catalog and reprices the row, and the quantity completed
                    // must then be fetched again.
                    UpdateQuantityCompleted = true;
                    LoadArticle(true);
                    RecalculateRow();
                }
            }
        }

        public string ArticleName { get; set; }

        public string ArticleCode { get; set; }

        public ArticleType ArticleType { get; set; }

        public ArticleDTO ArticleDto { get; private set; }

        public string UnitOfMeasurement
        {
            get { return unitOfMeasurement; }
            set
            {
                unitOfMeasurement = value;
                // Only a change made after initialization marks the completed quantity as stale.
                UpdateQuantityCompleted = initialized;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stawka VAT pozycji; wyczyszczenie przywraca stawkę artykułu z katalogu i przelicza pozycję.
        /// </summary>
        public int? DefaultVatRate
        {
            get { return defaultVatRate; }
            set
            {
                defaultVatRate = value ?? ArticleDto?.VatRateId;
                OnPropertyChanged();
                if (initialized)
                {
                    // Clearing the rate reprices the whole row, because the catalog start price is
                    // computed with the VAT rate; a chosen rate only recomputes the values from
                    // the current price.
                    if (value == null)
                    {
                        RecalculateRow();
                    }
                    else
                    {
                        RecalculateValues();
                    }
                }
            }
        }

        public bool IsCustomDiscount { get; set; }

        public decimal DiscountAmount { get; private set; }

        public decimal? DiscountPercent
        {
            get { return discountPercent; }
            set
            {
                // Entering a percent switches the position from a custom price back to a
                // percentage discount, and a null percent is passed to the calculator as 0.
                discountPercent = value;
                IsCustomDiscount = false;
                OnPropertyChanged();
                if (initialized)
                {
                    SetPrice(calculator.CalculatePriceAfterDiscount(priceListPrice, discountPercent ?? 0));
                    RecalculateValues();
                }
            }
        }

        public decimal StartPrice { get; private set; }

        public decimal PriceListPrice
        {
            get { return priceListPrice; }
            set
            {
                // After initialization the current discount mode is kept: a percentage discount
                // recomputes the price, while a custom price stays and its percent is recomputed.
                priceListPrice = value;
                OnPropertyChanged();
                if (initialized)
                {
                    ApplyDiscount();
                    RecalculateValues();
                }
            }
        }

        public decimal Price
        {
            get { return price; }
            set
            {
                // After initialization, a typed price becomes a custom discount rounded to two
                // decimals; before it, the value is stored as given.
                if (initialized)
                {
                    SetPriceWithDiscountRecalculation(value);
                    return;
                }

                SetPrice(value);
            }
        }

        public string NonCatalogArticleName
        {
            get { return nonCatalogArticleName; }
            set
            {
                nonCatalogArticleName = value;
                OnPropertyChanged();
            }
        }

        public decimal Quantity
        {
            get { return quantity; }
            set
            {
                quantity = value;
                OnPropertyChanged();
                if (initialized)
                {
                    // A quantity change affects only the values, not the unit prices.
                    RecalculateValues();
                }
            }
        }

        public decimal ValueAfterDiscount { get; private set; }

        public decimal ValueBeforDiscount { get; private set; }

        public PriceTypeDTO PriceType { get; set; }

        public decimal ValueNet { get; private set; }

        public decimal ValueGross { get; private set; }

        public decimal ValueVat { get; private set; }

        public int OrdinalNumber { get; set; }

        public DateTime? PlannedCompletionDate
        {
            get { return plannedCompletionDate; }
            set
            {
                plannedCompletionDate = value;
                OnPropertyChanged();
            }
        }

        public Dictionary<string, object> ExtraData { get; set; }

        public decimal QuantityCompleted
        {
            get { return quantityCompleted; }
            set
            {
                quantityCompleted = value;
                // Setting the value clears the stale flag raised by an article or unit change, and
                // CanEditPrice is re-raised because it depends on this value.
                UpdateQuantityCompleted = false;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CanEditPrice));
            }
        }

        /// <summary>
        /// Zmieniono artykuł albo jednostkę pozycji: ilość zrealizowaną trzeba pobrać od nowa.
        /// </summary>
        public bool UpdateQuantityCompleted { get; private set; }

        /// <summary>
        /// Cenę pozycji realizowanej przez zamówienia można zmienić tylko w zbiorczej zmianie rabatu, po potwierdzeniu.
        /// </summary>
        public bool CanEditPrice
        {
            // With 0 completed the price is editable; with 5 completed it is editable only while
            // CanEditPositionInCumulativeDiscountChange is set.
            get { return quantityCompleted == 0 || canEditPositionInCumulativeDiscountChange; }
        }

        public bool CanEditPositionInCumulativeDiscountChange
        {
            get { return canEditPositionInCumulativeDiscountChange; }
            set
            {
                canEditPositionInCumulativeDiscountChange = value;
                OnPropertyChanged(nameof(CanEditPrice));
            }
        }

        /// <summary>
        /// The header values copied from the offer recalculate nothing when set; RecalculateRow
        /// reads IsGrossPrice, ContractorId, OfferPriceType, Currency and CurrencyRate when it
        /// runs.
        /// </summary>
        public bool IsGrossPrice { get; set; }

        public int? ContractorId { get; set; }

        public string OfferPriceType { get; set; }

        public int? CurrencyId { get; set; }

        public string Currency { get; set; }

        public decimal? CurrencyRate { get; set; }

        public int DeprtmentId { get; set; }

        public DateTime OfferDate { get; set; }

        /// <summary>
        /// Kończy tworzenie pozycji: wczytuje artykuł z katalogu; nowa pozycja z katalogu dostaje jego dane i ceny.
        /// </summary>
        public void EndInitialization(IOfferArticleCalculatorService calculatorService, IOfferArticleService offerArticleService)
        {
            // Must run before any setter recalculates; the services are stored first because
            // LoadArticle needs articleService.
            calculator = calculatorService;
            articleService = offerArticleService;
            // A position with no Id or Id 0 is new and takes the catalog article's data; a stored
            // position only loads the article and keeps its own name, prices and VAT rate.
            var isNew = !Id.HasValue || Id == 0;
            LoadArticle(isNew);
            initialized = true;
            // Prices are computed only for a new catalog position with no start price yet, so a
            // new position created with prices already set keeps them.
            if (isNew && ArticleDto != null && StartPrice == 0)
            {
                RecalculateRow();
            }
        }

        /// <summary>
        /// Przelicza pozycję po zmianie nagłówka (kontrahent, rodzaj ceny, netto/brutto, waluta, kurs, data): artykuł z
        /// katalogu dostaje ceny od nowa, rabat (procentowy albo własny) zostaje.
        /// </summary>
        public void RecalculateRow()
        {
            if (ArticleDto != null)
            {
                // The offer's price type picks the catalog net price by its first character,
                // defaulting to 'A', and a symbol with no catalog price leaves the net price at 0.
                var symbol = !string.IsNullOrEmpty(OfferPriceType) ? OfferPriceType[0] : 'A';
                PriceType = new PriceTypeDTO { Symbol = symbol, Name = symbol.ToString() };
                decimal netPrice;
                ArticleDto.NetPrices.TryGetValue(symbol, out netPrice);
                // Without a currency name, no rate is passed to the calculator.
                var currencyRate = string.IsNullOrEmpty(Currency) ? null : CurrencyRate;
                StartPrice = calculator.CalculateCatalogPrice(netPrice, VatRate, IsGrossPrice, currencyRate);
                // The backing field is set directly rather than through PriceListPrice, whose
                // setter would apply the discount and recompute values a second time;
                // ApplyDiscount below does that once.
                priceListPrice = calculator.CalculatePriceAfterDiscount(StartPrice, articleService.GetContractorDiscountPercent(ContractorId));
                OnPropertyChanged(nameof(StartPrice));
                OnPropertyChanged(nameof(PriceListPrice));
                ApplyDiscount();
            }

            // Positions without a catalog article (ArticleDto null) keep their prices and only get
            // their values recomputed.
            RecalculateValues();
        }

        /// <summary>
        /// Ustawia cenę po rabacie wpisaną przez użytkownika; procent rabatu liczony z ceny cennikowej.
        /// </summary>
        public void SetPriceWithDiscountRecalculation(decimal newPrice)
        {
            IsCustomDiscount = true;
            // Rounding uses decimal's default midpoint-to-even rule, so 19.999 gives 20.00 and
            // 2.345 gives 2.34.
            SetPrice(Math.Round(newPrice, 2));
            // The percent is derived from the rounded price, not from the typed value.
            discountPercent = calculator.CalculateDiscountPercent(priceListPrice, price);
            OnPropertyChanged(nameof(DiscountPercent));
            RecalculateValues();
        }

        private decimal VatRate
        {
            // When no rate is set, rate id 0 is passed to the calculator.
            get { return calculator.GetVatRate(defaultVatRate ?? 0); }
        }

        private void LoadArticle(bool copyArticleData)
        {
            // Only a positive article id is looked up; otherwise ArticleDto is cleared, which
            // makes RecalculateRow treat the position as non-catalog.
            ArticleDto = articleId.HasValue && articleId > 0 ? articleService.GetArticleDto(articleId.Value) : null;
            if (ArticleDto == null || !copyArticleData)
            {
                return;
            }

            ArticleName = ArticleDto.Name;
            ArticleCode = ArticleDto.Code;
            ArticleType = ArticleDto.ArticleType;
            NonCatalogArticleName = ArticleDto.Name;
            // The unit and VAT rate go into backing fields, so loading raises no stale flag and
            // triggers no recalculation.
            unitOfMeasurement = ArticleDto.UnitOfMeasurement;
            defaultVatRate = ArticleDto.VatRateId;
        }

        private void ApplyDiscount()
        {
            // With a custom price, the price is kept and the percent is derived; with a percentage
            // discount, the percent is kept (null as 0) and the price is derived.
            if (IsCustomDiscount)
            {
                discountPercent = calculator.CalculateDiscountPercent(priceListPrice, price);
                OnPropertyChanged(nameof(DiscountPercent));
            }
            else
            {
                SetPrice(calculator.CalculatePriceAfterDiscount(priceListPrice, discountPercent ?? 0));
            }
        }

        private void SetPrice(decimal value)
        {
            price = value;
            OnPropertyChanged(nameof(Price));
        }

        private void RecalculateValues()
        {
            // With a price-list price of 100, a price of 90 and quantity 3, the values are 300
            // before and 270 after discount, with a discount amount of 30. Each product is rounded
            // to two decimals, so 0.333 * 3 = 0.999 becomes 1.00.
            ValueBeforDiscount = Math.Round(priceListPrice * quantity, 2);
            ValueAfterDiscount = Math.Round(price * quantity, 2);
            DiscountAmount = ValueBeforDiscount - ValueAfterDiscount;
            // Net, VAT and gross come from the value after discount, which is read as gross or net
            // according to IsGrossPrice.
            var values = calculator.CalculateRowValues(ValueAfterDiscount, VatRate, IsGrossPrice);
            ValueNet = values.ValueNet;
            ValueVat = values.VatValue;
            ValueGross = values.ValueGross;
            foreach (var name in new[] { nameof(ValueBeforDiscount), nameof(ValueAfterDiscount), nameof(DiscountAmount), nameof(ValueNet), nameof(ValueVat), nameof(ValueGross) })
            {
                OnPropertyChanged(name);
            }

            // Raised only after all values and their change notifications, so listeners read
            // consistent values.
            PostionRecalculated?.Invoke();
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName supplies the calling property's name when none is passed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
