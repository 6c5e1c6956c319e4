using System;

namespace PrilaDex.Handel.BusinessLayer.Enums
{
    /// <summary>
    /// Stan documentu - dziennik faktur cyklicznych.
    /// </summary>
    public enum SchedulerInvoiceDocStateEnum : int
    {
        /// <summary>
        /// Brak
        /// </summary>
        Draft = 0,

        /// <summary>
        /// Wystawiony
        /// </summary>
        Issued = 1,
        
        /// <summary>
        /// Bufor 
        /// </summary>
        Buffer = 2
    }
}
