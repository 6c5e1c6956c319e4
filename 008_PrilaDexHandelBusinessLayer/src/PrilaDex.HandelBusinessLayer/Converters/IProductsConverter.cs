/*
 * Declares conversions among four product types: Article, Service, ProductSetWithoutPrice and
 * ProductsSetWithPrice. There is one method for each ordered pair of different types, twelve in
 * all, named SourceToTarget.
 */
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.HandelBusinessLayer.Entities.Products;

namespace PrilaDex.HandelBusinessLayer.Converters
{
    public interface IProductsConverter
    {
        /// <summary>
        /// ProductsConverter builds each result anew from the source's ProductFlatView through the
        /// product factory, so the result goes through the same initialization as a freshly created
        /// product.
        /// </summary>
        Article ServiceToArticle(Service service);
        ProductSetWithoutPrice ServiceToProductSetWithoutPrice(Service service);
        ProductsSetWithPrice ServiceToProductsSetWithPrice(Service service);

        Article ProductSetWithoutPriceToArticle(ProductSetWithoutPrice productSetWithoutPrice);
        ProductsSetWithPrice ProductSetWithoutPriceToProductsSetWithPrice(ProductSetWithoutPrice productSetWithoutPrice);
        Service           ProductSetWithoutPriceToService(ProductSetWithoutPrice productSetWithoutPrice);

        ProductSetWithoutPrice ArticleToProductSetWithoutPrice(Article article);
        ProductsSetWithPrice ArticleToProductsSetWithPrice(Article article);
        Service ArticleToService(Article article);

        Article ProductsSetWithPriceToArticle(ProductsSetWithPrice productsSetWithPrice);
        ProductSetWithoutPrice ProductsSetWithPriceToProductSetWithoutPrice(ProductsSetWithPrice productsSetWithPrice);
        Service ProductsSetWithPriceToService(ProductsSetWithPrice productsSetWithPrice);
    }
}
