using PrilaDex.HandelBusinessLayer.Fabrics;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Interfaces;

namespace PrilaDex.HandelBusinessLayer.Converters
{
    /// <summary>
    /// Reprezentuje konwerter zmieniający typ produktu.
    /// </summary>
    public class ProductsConverter : IProductsConverter
    {
        #region Private_Fields

        /// <summary>
        /// Every conversion goes through this fabric. It is set only in the constructor and never
        /// checked for null, so a null fabric fails at the first conversion.
        /// </summary>
        private IProductFabric fabric;

        #endregion

        #region Constructors

        public ProductsConverter(IProductFabric fabric)
        {
            this.fabric = fabric;
        }

        #endregion

        #region Public_Methods

        /// <summary>
        /// Konwertuje artykul na usluge
        /// </summary>
        /// <param name="article">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.Service"/></returns>
        public Service ArticleToService(Article article)
        {
            // The new object is built by the fabric from the source's ProductFlatView alone. The
            // fabric's defaults therefore run again: IsActive becomes true, and the price list and
            // currency parameters are rebuilt from the price types. A null argument throws
            // NullReferenceException when ProductFlatView is read.
            return fabric.CreateService(article.ProductFlatView);
        }

        /// <summary>
        /// Konwertuje artykul na towar z cena
        /// </summary>
        /// <param name="article">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.ProductsSetWithPrice"/></returns>
        public ProductsSetWithPrice ArticleToProductsSetWithPrice(Article article)
        {
            // The target carries prices, so its price list is rebuilt by the fabric, just as for
            // an article or service.
            return fabric.CreateProductSetWithPrice(article.ProductFlatView);
        }

        /// <summary>
        /// Konwertuje artykul na towar bez cena
        /// </summary>
        /// <param name="article">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.ProductSetWithoutPrice"/></returns>
        public ProductSetWithoutPrice ArticleToProductSetWithoutPrice(Article article)
        {
            // The fabric creates sets without price without the VAT and price step. The copy gets
            // no rebuilt price list and no VAT rate taken from the kind.
            return fabric.CreateProductSetWithoutPrice(article.ProductFlatView);
        }
            
        /// <summary>
        /// Konwertuje usluge na artykul
        /// </summary>
        /// <param name="service">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.Article"/></returns>
        public Article ServiceToArticle(Service service)
        {
            // Only ProductFlatView reaches the new article; state held by the service outside it
            // is not passed on.
            return fabric.CreateArticle(service.ProductFlatView);
        }

        /// <summary>
        /// Konwertuje usluge na towar z cena
        /// </summary>
        /// <param name="service">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.ProductsSetWithPrice"/></returns>
        public ProductsSetWithPrice ServiceToProductsSetWithPrice(Service service)
        {
            return fabric.CreateProductSetWithPrice(service.ProductFlatView);
        }

        /// <summary>
        /// Konwertuje usluge na towar bez cena
        /// </summary>
        /// <param name="service">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.ProductSetWithoutPrice"/></returns>
        public ProductSetWithoutPrice ServiceToProductSetWithoutPrice(Service service)
        {
            // As with every conversion to a set without price, the VAT and price step is skipped.
            return fabric.CreateProductSetWithoutPrice(service.ProductFlatView);
        }

        /// <summary>
        /// Konwertuje towar z cena na artykul
        /// </summary>
        /// <param name="productsSetWithPrice">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.Article"/></returns>
        public Article ProductsSetWithPriceToArticle(ProductsSetWithPrice productsSetWithPrice)
        {
            // The article's price list is rebuilt from scratch, not carried over from the set.
            return fabric.CreateArticle(productsSetWithPrice.ProductFlatView);
        }

        /// <summary>
        /// Konwertuje towar z cena na usluge
        /// </summary>
        /// <param name="productsSetWithPrice">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.Service"/></returns>
        public Service ProductsSetWithPriceToService(ProductsSetWithPrice productsSetWithPrice)
        {
            return fabric.CreateService(productsSetWithPrice.ProductFlatView);
        }

        /// <summary>
        /// Konwertuje towar z cena na towar bez ceny
        /// </summary>
        /// <param name="productsSetWithPrice">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.ProductSetWithoutPrice"/></returns>
        public ProductSetWithoutPrice ProductsSetWithPriceToProductSetWithoutPrice(ProductsSetWithPrice productsSetWithPrice)
        {
            // The price and VAT step is skipped for this target, so the set's rebuilt prices are
            // not reapplied.
            return fabric.CreateProductSetWithoutPrice(productsSetWithPrice.ProductFlatView);
        }

        /// <summary>
        /// Konwertuje towar bez ceny na artykul
        /// </summary>
        /// <param name="productSetWithoutPrice">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.Article"/></returns>
        public Article ProductSetWithoutPriceToArticle(ProductSetWithoutPrice productSetWithoutPrice)
        {
            // Converting to an article runs the VAT and price step, so a set without price gains a
            // full default price list.
            return fabric.CreateArticle(productSetWithoutPrice.ProductFlatView);
        }

        /// <summary>
        /// Konwertuje towar bez ceny na usluge
        /// </summary>
        /// <param name="productSetWithoutPrice">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.Service"/></returns>
        public Service ProductSetWithoutPriceToService(ProductSetWithoutPrice productSetWithoutPrice)
        {
            return fabric.CreateService(productSetWithoutPrice.ProductFlatView);
        }

        /// <summary>
        /// Konwertuje towar bez ceny na towar z ceną
        /// </summary>
        /// <param name="productSetWithoutPrice">Produkt do utworzenia kopii</param>
        /// <returns>Kopia produktu <see cref="PrilaDex.HandelBusinessLayer.Entities.Products.ProductsSetWithPrice"/></returns>
        public ProductsSetWithPrice ProductSetWithoutPriceToProductsSetWithPrice(ProductSetWithoutPrice productSetWithoutPrice)
        {
            // The new set gains a full default price list and, when it has no VatRateId, the VAT
            // rate of its kind.
            return fabric.CreateProductSetWithPrice(productSetWithoutPrice.ProductFlatView);
        }

        #endregion
    }

}
