namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    /// <summary>
    /// Dodatkowa jednostka miary produktu.
    /// </summary>
    public class AdditionalUoM
    {
        public string Name { get; set; }

        public string Symbol { get; set; }
    }
}
