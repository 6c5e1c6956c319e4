using System;
using System.ComponentModel;

namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Enum opisujący typ rezerwacji towaru.
    /// </summary>
    public enum ReservationType : short
    {
        /// <summary>
        /// Brak rezerwcji - typ nieużywany w obecnej implementacji. Pozostawiony dla
        /// kompatybilności.
        /// </summary>
        [Description("brak rezerwacji")]
        NoReservation,

        /// <summary>
        /// Rezerwacja ilościowa.
        /// </summary>
        [Description("ilościowa")]
        Quantitative,

        /// <summary>
        /// Rezerwacja ze wskazaniem dostawy.
        /// </summary>
        [Description("ze wskazaniem dostaw")]
        WithDeliveriesIndication
    }

    /// <summary>
    /// Enum opisujący sposób rezerwacji.
    /// </summary>
    public enum ReservationKind : short
    {
        /// <summary>
        /// Ręczny tzn. rezerwacja wykonywana przez operatora.
        /// </summary>
        Manual = 1,

        /// <summary>
        /// Automatyczny.
        /// </summary>
        Automatic = 2
    }
}
