namespace PrilaDex.Handel.BusinessLayer.Enums
{
    /// <summary>
    /// Typy akcji związana z wystawieniem dokumentu na fiskalnych
    /// </summary>
    public enum FiscalizationStateEnum : short
    {
        /// <summary>
        /// Nie skonwertowany w SSA.
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Wystawić na urządzeniu fiskalnym z zachowanie struktury parag
        /// </summary>
        FIS = 1,
        /// <summary>
        /// Nie używane, pozostawione dla kompatybilności
        /// </summary>
        AutoFIS = 3
    }
}
