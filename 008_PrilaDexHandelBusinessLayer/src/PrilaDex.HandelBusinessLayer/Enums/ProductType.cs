using System.ComponentModel;

namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Enum definiuje typ produktu w systemie.
    /// </summary>
    public enum ProductType : short
    {
        /// <summary>
        /// Artykuł.
        /// </summary>
        [Description("Artykuł")] Article = 0,

        /// <summary>
        /// Usługa.
        /// </summary>
        [Description("Usługa")] Service = 1,

        /// <summary>
        /// Zestaw zwykły.
        /// </summary>
        [Description("Zestaw")] SetWithoutPrice = 2,

        /// <summary>
        /// Zestaw z cena.
        /// </summary>
        [Description("Komplet")] SetWithPrice = 3,

        /// <summary>
        /// Usługa marża.
        /// </summary>
        [Description("Usługa marża")] MarginService = 4
    }
}
