using System.ComponentModel;

namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Metoda sprzedaży towaru.
    /// </summary>
    public enum ProductSaleMethod : short
    {
        /// <summary>
        /// Metoda FIFO.
        /// </summary>
        [Description("FIFO")]FIFO,

        /// <summary>
        /// Metoda LIFO.
        /// </summary>
        [Description("LIFO")]LIFO
    }
}
