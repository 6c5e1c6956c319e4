/*
 * Class-only attribute carrying a product type fixed at construction; the Product base constructor
 * reads it from the runtime class to set a new product's type.
 */
using System;
using PrilaDex.HandelBusinessLayer.Enums;

namespace PrilaDex.HandelBusinessLayer.Entities.Products.Base
{
    /// <summary>
    /// Wskazuje typ produktu, który klasa przedstawia.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ProductViewAttribute : Attribute
    {
        public ProductViewAttribute(ProductType productType)
        {
            ProductType = productType;
        }

        public ProductType ProductType { get; private set; }
    }
}
