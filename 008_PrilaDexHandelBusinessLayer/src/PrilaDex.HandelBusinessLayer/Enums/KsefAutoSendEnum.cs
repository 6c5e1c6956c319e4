namespace PrilaDex.HandelBusinessLayer.Enums
{
    public enum KsefAutoSendEnum
    {
        /// <summary>
        /// Domyślne.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Ręczne wysyłanie.
        /// </summary>
        ManualSend = 1,
        /// <summary>
        /// Automatyczne wysyłanie e-faktury do KSeF.
        /// </summary>
        AutoSendToKSeF = 2,
        /// <summary>
        /// Automatyczne wysyłanie e-faktury tylko do chmury.
        /// </summary>
        AutoSendToCloudOnly = 3,
        /// <summary>
        /// Blokuj wysyłanie
        /// </summary>
        BlockSending = 4
    }
}
