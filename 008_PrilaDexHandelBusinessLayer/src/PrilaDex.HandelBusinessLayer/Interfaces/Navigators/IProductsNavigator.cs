/*
 * Declares retrieval of one product by id or of all products.
 */
using System.Collections.Generic;
using PrilaDex.HandelBusinessLayer.Entities;

namespace PrilaDex.HandelBusinessLayer.Interfaces.Navigators
{
    public interface IProductsNavigator
    {
        Product GetProduct(int id);

        List<Product> GetProducts();
    }
}
