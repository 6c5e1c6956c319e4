namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Enumeracja identyfikująca rodzaj ewidencji sprzedaży VAT.
    /// </summary>
    public enum VatRegisterType_Sale
    {
        /// <summary>
        /// Ewidencja dla sprzedaży ze stawkami zwolnionymi/zerowymi.
        /// </summary>
        VatFree = 0,

        /// <summary>
        /// Ewidencja dla sprzedaży ze stawkami
        /// </summary>
        Vat = 1,

        /// <summary>
        /// Ewidencja dla sprzedaży eksportowej
        /// </summary>
        Export = 2,
        /// <summary>
        /// Ewidencja dla sprzedaży odwrócone obciążenie
        /// </summary>
        Vat180 = 181
    }
}
