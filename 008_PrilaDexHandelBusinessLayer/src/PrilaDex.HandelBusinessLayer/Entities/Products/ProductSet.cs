/*
 * Abstract product built from ProductElement entries kept in an observable Elements collection;
 * both constructors defer to Product.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    public abstract class ProductSet : Product
    {
        protected ProductSet()
        {
        }

        protected ProductSet(ProductFlatView productFlatView)
            : base(productFlatView)
        {
        }

        public virtual System.Collections.ObjectModel.ObservableCollection<ProductElement> Elements { get; set; }
    }
}
