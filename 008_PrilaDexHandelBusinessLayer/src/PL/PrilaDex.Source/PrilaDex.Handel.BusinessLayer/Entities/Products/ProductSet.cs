using System.ComponentModel.DataAnnotations.Schema;

namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    public abstract class ProductSet : Product
    {
        public virtual System.Collections.ObjectModel.ObservableCollection<ProductElement> Elements { get; set; }
    }
}
