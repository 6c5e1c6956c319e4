/*
 * Builds the four product types from a ProductFlatView in fixed steps. A virtual New method
 * constructs the object, InitializeProduct sets shared defaults, InitializeProductVat rebuilds the
 * price collections and takes the VAT rate from the kind, and an empty type-specific hook runs
 * last. Sets without price skip the VAT step. Subclasses change construction or add setup by
 * overriding the New and Initialize methods.
 */
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Enums;
using PrilaDex.HandelBusinessLayer.Interfaces.Navigators;

namespace PrilaDex.HandelBusinessLayer.Fabrics
{
    public class ProductFabric : IProductFabric
    {
        private IProductKindsNavigator productKindsNavigator;
        /// <summary>
        /// Supplies the selling price types; InitializeProductVat creates one SellingPrice per
        /// entry.
        /// </summary>
        private ISellingPriceTypesNavigator priceTypesNavigator;

        public ProductFabric(IProductKindsNavigator productKindsNavigator, ISellingPriceTypesNavigator priceTypesNavigator)
        {
            this.productKindsNavigator = productKindsNavigator;
            this.priceTypesNavigator = priceTypesNavigator;
        }

        #region IArticleFabric Members

        public Article CreateArticle(ProductFlatView productFlatView)
        {
            // InitializeProduct must run before InitializeProductVat, because the VAT step reads
            // product.Kind, which InitializeProduct sets.
            var article = NewArticle(productFlatView);
            InitializeProduct(article);
            InitializeProductVat(article);
            InitializeArticle(article);
            return article;
        }

        protected virtual Article NewArticle(ProductFlatView productFlatView)
        {
            return new Article(productFlatView);
        }

        /// <summary>
        /// These defaults apply only when the flat view brings no kind or catalog; 2200 matches the
        /// value of CatalogEnum.ProductCatalog.
        /// </summary>
        private const int ProductKindId = 3200;
        private const int ProductCatalogId = 2200;

        /// <summary>
        /// IsActive is always set to true, and Kind is looked up on every call, even when KindId
        /// came from the flat view. Example: a null KindId becomes 3200, then Kind = GetById(3200).
        /// If GetById returns null, the VAT step copies no rate.
        /// </summary>
        protected virtual void InitializeProduct(Product product)
        {
            product.IsActive = true;
            if (!product.KindId.HasValue)
                product.KindId = ProductKindId;
            product.Kind = productKindsNavigator.GetById(product.KindId.Value);

            if (!product.CatalogId.HasValue)
                product.CatalogId = ProductCatalogId;
        }

        /// <summary>
        /// Empty extension point that runs last in CreateArticle.
        /// </summary>
        protected virtual void InitializeArticle(Article article)
        {
        }

        #endregion

        #region IProductWithPriceFabric Members

        public virtual ProductsSetWithPrice CreateProductSetWithPrice(ProductFlatView productFlatView)
        {
            var product = NewProductSetWithPrice(productFlatView);
            InitializeProduct(product);
            InitializeProductVat(product);
            InitializeProductSetWithPrice(product);
            return product;
        }

        protected virtual ProductsSetWithPrice NewProductSetWithPrice(ProductFlatView productFlatView)
        {
            return new ProductsSetWithPrice(productFlatView);
        }

        protected virtual void InitializeProductSetWithPrice(ProductsSetWithPrice product)
        {
        }

        #endregion

        #region IProductSetFabric Members

        /// <summary>
        /// Skips InitializeProductVat, so Prices and CurrencyPriceParameters are neither cleared
        /// nor filled here, and no VAT rate is taken from the kind.
        /// </summary>
        public virtual ProductSetWithoutPrice CreateProductSetWithoutPrice(ProductFlatView productFlatView)
        {
            var product = NewProductSetWithoutPrice(productFlatView);
            InitializeProduct(product);
            InitializeProductSetWithoutPrice(product);
            return product;
        }

        protected virtual ProductSetWithoutPrice NewProductSetWithoutPrice(ProductFlatView productFlatView)
        {
            return new ProductSetWithoutPrice(productFlatView);
        }

        protected virtual void InitializeProductSetWithoutPrice(ProductSetWithoutPrice productSetWithoutPrice)
        {
        }

        #endregion

        #region IServiceFabric Members

        public virtual Service CreateService(ProductFlatView productFlatView)
        {
            var product = NewService(productFlatView);
            InitializeProduct(product);
            InitializeProductVat(product);
            InitializeService(product);
            return product;
        }

        protected virtual Service NewService(ProductFlatView productFlatView)
        {
            return new Service(productFlatView);
        }

        protected virtual void InitializeService(Service service)
        {
        }

        #endregion

        #region IProductVatFabric Members

        /// <summary>
        /// Acts only on a Product; any other IProductVat passes through unchanged. Both collections
        /// are cleared first, so a repeat call rebuilds them rather than duplicating entries.
        /// Prices gets one SellingPrice per price type in navigator order, then the base, PLN
        /// purchase and currency purchase prices; with 3 price types it holds 6 entries. The kind's
        /// VAT rate is copied only when VatRateId is empty and Kind is set.
        /// </summary>
        public virtual void InitializeProductVat(IProductVat productVat)
        {
            var product = productVat as Product;
            if (product != null)
            {
                product.Prices.Clear();
                foreach (SellingPriceType priceType in priceTypesNavigator.GetAll())
                    product.Prices.Add(CreateSellingPrice(priceType, product));
                product.Prices.Add(CreateBasePrice(product));
                product.Prices.Add(CreatePurchasePlnPrice(product));
                product.Prices.Add(CreatePurchaseCurrencyPrice(product));

                product.CurrencyPriceParameters.Clear();
                product.CurrencyPriceParameters.Add(CreateAdditionalPriceParameter(product));
                product.CurrencyPriceParameters.Add(CreateDuty(product));
                product.CurrencyPriceParameters.Add(CreateExcise(product));

                if (!productVat.VatRateId.HasValue && product.Kind != null)
                {
                    productVat.VatRateId = product.Kind.VatRateId;
                    productVat.VatRate = product.Kind.VatRate;
                }
            }
        }

        /// <summary>
        /// New selling prices are markup-based and follow the base price; PriceTypeId is the type's
        /// Id cast to short.
        /// </summary>
        public virtual SellingPrice CreateSellingPrice(SellingPriceType priceType, Product product)
        {
            return new SellingPrice()
            {
                PriceTypeId = (short)priceType.Id,
                Product = product,
                ParameterKind = PriceParameterKind.Markup,
                PriceKind = priceType.Kind,
                IsFollowBasePrice = true,
                SellingPriceType = priceType
            };
        }

        /// <summary>
        /// The base and both purchase prices use fixed type ids 8, 6 and 7 with PriceKind.None,
        /// while selling prices take their kind from the price type.
        /// </summary>
        public virtual HandelBusinessLayer.Entities.Prices.BasePrice CreateBasePrice(Product product)
        {
            return new HandelBusinessLayer.Entities.Prices.BasePrice() { PriceTypeId = 8, Product = product, PriceKind = PriceKind.None };
        }

        public virtual PurchasePlnPrice CreatePurchasePlnPrice(Product product)
        {
            return new PurchasePlnPrice() { PriceTypeId = 6, Product = product, PriceKind = PriceKind.None };
        }

        public virtual PurchaseCurrencyPrice CreatePurchaseCurrencyPrice(Product product)
        {
            return new PurchaseCurrencyPrice() { PriceTypeId = 7, Product = product, PriceKind = PriceKind.None };
        }

        /// <summary>
        /// Parameter objects only get a back-reference to the product; CurrencyPriceParameters
        /// holds them in the order additional, duty, excise.
        /// </summary>
        public virtual AdditionalPriceParameter CreateAdditionalPriceParameter(Product product)
        {
            return new AdditionalPriceParameter() { Product = product };
        }

        public virtual Duty CreateDuty(Product product)
        {
            return new Duty() { Product = product };
        }

        public virtual Excise CreateExcise(Product product)
        {
            return new Excise() { Product = product };
        }
        #endregion
    }
}
