/*
 * Concrete set of type SetWithoutPrice. Its flat-view constructor bypasses the base flat-view
 * constructor, storing a non-null view and stamping that type; null is ignored.
 */
using System;

using PrilaDex.Handel.BusinessLayer;

using PrilaDex.HandelBusinessLayer.Enums;

namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    public class ProductSetWithoutPrice : ProductSet
    {
        public ProductSetWithoutPrice()
        {
        }
        public ProductSetWithoutPrice(ProductFlatView productFlatView)
        {
            if (productFlatView != null)
            {
                this.productFlatView = productFlatView;
                this.productFlatView.Type = ProductType.SetWithoutPrice;
            }
        }
    }
}
