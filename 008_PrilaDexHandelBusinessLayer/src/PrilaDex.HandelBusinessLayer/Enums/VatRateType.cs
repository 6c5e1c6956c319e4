namespace PrilaDex.HandelBusinessLayer.Enums
{
    // <summary>
    // Enum typ stawki VAT.
    // </summary>
    public enum VatRateType : short
    {
        /// <summary>
        /// Zerowa.
        /// </summary>
        STVAT_ZEROWA = 3,

        /// <summary>
        /// Zwolniona.
        /// </summary>
        STVAT_ZWOLNIONE = 4,

        /// <summary>
        /// Użytkownika.
        /// </summary>
        STVAT_UZYTKOWNIKA = 5,

        /// <summary>
        /// Niepodlegająca.
        /// </summary>
        STVAT_NIEPODLEGA = 7,

        /// <summary>
        /// Podstawowa.
        /// </summary>
        STVAT_PODSTAWOWA = 10,

        /// <summary>
        /// Obniżona 1.
        /// </summary>
        STVAT_OBNIZONA_1 = 11,

        /// <summary>
        /// Obniżona 2.
        /// </summary>
        STVAT_OBNIZONA_2 = 12
    }
}
