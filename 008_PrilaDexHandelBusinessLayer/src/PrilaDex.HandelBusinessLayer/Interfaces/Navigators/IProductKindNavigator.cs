/*
 * Declares lookup of product kinds by id or as a full list; ProductFabric uses GetById.
 */
using PrilaDex.HandelBusinessLayer.Entities.Products;
using System.Collections.Generic;

namespace PrilaDex.HandelBusinessLayer.Interfaces.Navigators
{
    public interface IProductKindsNavigator
    {
        ProductKind GetById(int id);

        List<ProductKind> GetAll();
    }
}
