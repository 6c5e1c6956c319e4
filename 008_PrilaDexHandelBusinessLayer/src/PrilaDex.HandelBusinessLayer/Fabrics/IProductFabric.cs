/*
 * Declares a factory that builds each of four product types from a ProductFlatView. The using
 * aliases fix which Product and Article types those names refer to.
 */
using PrilaDex.HandelBusinessLayer.Entities.Products;
using Product = PrilaDex.HandelBusinessLayer.Entities.Product;
using Article = PrilaDex.HandelBusinessLayer.Entities.Products.Article;

namespace PrilaDex.HandelBusinessLayer.Fabrics
{
    public interface IProductFabric
    {
        Article CreateArticle(ProductFlatView productFlatView);
        ProductSetWithoutPrice CreateProductSetWithoutPrice(
            ProductFlatView productFlatView);

        ProductsSetWithPrice CreateProductSetWithPrice(
            ProductFlatView productFlatView);

        Service CreateService(ProductFlatView productFlatView);
    }
}
