using PrilaDex.HandelBusinessLayer.Entities.Products;

namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    /// <summary>
    /// This links one product or set to one image through ProductId and ImageId. IsDefault marks
    /// which of a product's images is the default.
    /// </summary>
    public class ProductImage
    {
        /// <summary>
        /// Identyfikator w bazie danych
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Identyfikator artykułu lub zestawu
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// Artykuł lub zestaw
        /// </summary>
        public Product Product { get; set; }

        /// <summary>
        /// Identyfikator zdjęcia
        /// </summary>
        public int ImageId { get; set; }

        /// <summary>
        /// Zdjęcie
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// Czy to zdjęcie domyślne
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
