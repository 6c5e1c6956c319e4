namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    /// <summary>
    /// Funduszen Promocji Produktów Rolnych
    /// </summary>
    public interface IAgriculturePromotionFundAble
    {
        /// <summary>
        /// Id funduszu promocji produktów rolnych w słowniku WFprodukty..
        /// </summary>
        int AgriculturalPromotionFundId { get; set; }
    }
}
