namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Typ okres numeracji.
    /// </summary>
    public enum NumerationPeriodType : short
    {
        /// <summary>
        /// Stały (nienaruszalny wraz z upływem czasu).
        /// </summary>
        Permanent,

        /// <summary>
        /// Roczny.
        /// </summary>
        Annual,

        /// <summary>
        /// Miesięczny.
        /// </summary>
        Monthly,

        /// <summary>
        /// Dzienny.
        /// </summary>
        Daily
    }
}
