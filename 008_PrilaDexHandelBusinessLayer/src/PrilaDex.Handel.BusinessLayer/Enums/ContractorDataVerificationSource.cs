namespace PrilaDex.Handel.BusinessLayer.Enums
{
    /// <summary>
    /// Values start at 1, so the default 0 names no source.
    /// </summary>
    public enum ContractorDataVerificationSource
    {
        /// <summary>
        /// Pozyskiwanie danych za pomocą usługi sieciowej GUS
        /// </summary>
        GUS = 1,
        /// <summary>
        /// Pozyskiwanie danych za pomocą usługi sieciowej Ministerstwa Finansów (KAS)
        /// </summary>
        KAS = 2,
    }
}
