/*
 * Exercises ProductFabric, which builds articles, services and sets from a ProductFlatView, and
 * the converters between product types. A private stub serves fixed product kinds and selling
 * price types through both navigator interfaces. NewArticle gives the converter tests an article
 * with known base and selling prices, so each test can tell whether a conversion keeps or resets
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using PrilaDex.HandelBusinessLayer.Converters;
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Enums;
using PrilaDex.HandelBusinessLayer.Fabrics;
using PrilaDex.HandelBusinessLayer.Interfaces.Navigators;
using Xunit;

namespace PrilaDex.Handel.BusinessLayer.Tests
{
    public class ProductFabricTests
    {
        private static readonly VatRate Vat23 = new VatRate { Id = 1, Value = 0.23 };

        /// <summary>
        /// One object stands in for both navigators. The two interfaces each declare GetById and
        /// GetAll with different return types, so every member except the product kind GetById is
        /// implemented explicitly.
        /// </summary>
        private class Navigators : IProductKindsNavigator, ISellingPriceTypesNavigator
        {
            private readonly List<ProductKind> kinds = new List<ProductKind>
            {
                new ProductKind { Id = 3200, Shortcut = "Towary", VatRateId = 1, VatRate = Vat23 },
                new ProductKind { Id = 3201, Shortcut = "Usługi" }
            };

            private readonly List<SellingPriceType> priceTypes = new List<SellingPriceType>
            {
                new SellingPriceType { Id = 1, Kind = PriceKind.Net },
                new SellingPriceType { Id = 2, Kind = PriceKind.Gross }
            };

            public ProductKind GetById(int id) => kinds.FirstOrDefault(k => k.Id == id);

            List<ProductKind> IProductKindsNavigator.GetAll() => kinds;

            SellingPriceType ISellingPriceTypesNavigator.GetById(int id) => priceTypes.FirstOrDefault(t => t.Id == id);

            List<SellingPriceType> ISellingPriceTypesNavigator.GetAll() => priceTypes;
        }

        private static ProductFabric Fabric()
        {
            var navigators = new Navigators();
            return new ProductFabric(navigators, navigators);
        }

        private static Article NewArticle(ProductFabric fabric)
        {
            var article = fabric.CreateArticle(new ProductFlatView { Shortcut = "KLAWIATURA", Name = "Klawiatura" });
            // The converter tests look for these two values: the field converters keep them, while
            // ProductsConverter sets the base back to 0.
            article.BasePrice.Value = 100;
            article.SellingPrices[0].Value = 120;
            return article;
        }

        [Fact]
        public void CreateArticle_SetsDefaultKindCatalogAndPrices()
        {
            // The view gives no kind, catalog or VAT, so 3200, 2200 and Vat23 below are the
            // fabric's defaults; Vat23 can only come from stub kind 3200.
            var article = Fabric().CreateArticle(new ProductFlatView { Shortcut = "KLAWIATURA" });

            Assert.True(article.IsActive);
            Assert.Equal(ProductType.Article, article.ProductFlatView.Type);
            Assert.Equal(3200, article.KindId);
            Assert.Equal(2200, article.CatalogId);
            Assert.Equal("Towary", article.Kind.Shortcut);
            Assert.Same(Vat23, article.VatRate);
            // Five price rows come out in the fixed order 1, 2, 8, 6, 7, and the selling prices
            // take the Net and Gross kinds of stub types 1 and 2.
            Assert.Equal(new short[] { 1, 2, 8, 6, 7 }, article.Prices.Select(p => p.PriceTypeId));
            Assert.Equal(new[] { PriceKind.Net, PriceKind.Gross }, article.SellingPrices.Select(p => p.PriceKind).ToArray());
            Assert.All(article.SellingPrices, p => Assert.True(p.IsFollowBasePrice && p.ParameterKind == PriceParameterKind.Markup && p.Product == article));
            Assert.NotNull(article.PurchasePlnPrice);
            Assert.NotNull(article.PurchaseCurrencyPrice);
            Assert.NotNull(article.AdditionalPriceParameter);
            Assert.NotNull(article.Duty);
            Assert.NotNull(article.Excise);
        }

        [Fact]
        public void CreateProduct_KeepsGivenKindAndVatAndSetWithoutPriceHasNoPrices()
        {
            var fabric = Fabric();
            var vat8 = new VatRate { Id = 2, Value = 0.08 };

            // The given kind 3201 and catalog 7 are kept, and the given 8% rate stays although
            // kind 3201 has no VAT; a set without price gets no prices at all.
            var service = fabric.CreateService(new ProductFlatView { KindId = 3201, CatalogId = 7, VatRateId = 2, VatRate = vat8 });
            var set = fabric.CreateProductSetWithoutPrice(new ProductFlatView());

            Assert.Equal("Usługi", service.Kind.Shortcut);
            Assert.Equal(7, service.CatalogId);
            Assert.Same(vat8, service.VatRate);
            Assert.Equal(ProductType.SetWithoutPrice, set.ProductFlatView.Type);
            Assert.Empty(set.Prices);
        }

        [Fact]
        public void ProductsConverter_ConvertsKeepingDataAndResettingPrices()
        {
            var fabric = Fabric();
            var converter = new ProductsConverter(fabric);
            var article = NewArticle(fabric);
            article.VatRate = new VatRate { Id = 3, Value = 0.05 };
            article.VatRateId = 3;

            var set = converter.ArticleToProductsSetWithPrice(article);
            set.IsPriceCalculatedFromElements = true;
            var service = converter.ProductsSetWithPriceToService(set);

            Assert.Equal(ProductType.Service, service.ProductFlatView.Type);
            // Both conversions reuse the article's ProductFlatView instance, so the article's own
            // view now also reports Service.
            Assert.Same(article.ProductFlatView, service.ProductFlatView);
            Assert.Equal("KLAWIATURA", service.Shortcut);
            Assert.Equal(0.05, service.VatRate.Value);
            Assert.True(set.IsPriceCalculatedFromElements);
            // The flag is the top bit of a 16-bit value, -32768 as a short; the article's base
            // price of 100 is reset to 0.
            Assert.Equal(unchecked((short)(1 << 15)), service.Flag);
            Assert.Equal(0, service.BasePrice.Value);
            Assert.Equal(5, service.Prices.Count);
        }

        [Fact]
        public void FieldConverters_KeepPricesAndData()
        {
            var article = NewArticle(Fabric());
            article.AdditionalUoM1 = new AdditionalUoM { Symbol = "opak" };

            // Unlike ProductsConverter, these converters keep the prices, the additional unit and
            // the same VatRate instance, and the round trip back to Article keeps the name.
            var service = new ArticleToServiceConverter().Convert(article);
            var back = new ServiceToArticleConverter().Convert(service);

            Assert.Equal(ProductType.Service, service.ProductFlatView.Type);
            Assert.Equal(100, service.BasePrice.Value);
            Assert.Equal(120, service.SellingPrices[0].Value);
            Assert.Equal("opak", service.AdditionalUoM1.Symbol);
            Assert.Same(article.VatRate, service.VatRate);
            Assert.Equal(ProductType.Article, back.ProductFlatView.Type);
            Assert.Equal(100, back.BasePrice.Value);
            Assert.Equal("Klawiatura", back.Name);
        }
    }
}
