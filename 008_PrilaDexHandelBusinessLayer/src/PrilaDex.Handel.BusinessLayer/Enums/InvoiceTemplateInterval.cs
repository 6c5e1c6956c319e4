namespace PrilaDex.Handel.BusinessLayer.Enums
{
    /// <summary>
    /// Typ interwału dziennik faktur cyklicznych.
    /// </summary>
    public enum InvoiceTemplateIntervalEnum : int
    {
        /// <summary>
        /// Definiowany dzień miesiąca.
        /// </summary>
        MonthlySelectedDay = 1,

        /// <summary>
        /// Pierwszy dzień miesiąca.
        /// </summary>
        MonthlyFirstDay = 2,

        /// <summary>
        /// Ostatni dzień miesiąca.
        /// </summary>
        MonthlyLastDay = 3,

        /// <summary>
        /// Interwał tygodniowy.
        /// </summary>
        Weekly = 4,

        /// <summary>
        /// Interwał roczny.
        /// </summary>
        Yearly = 5
    }
    /// <summary>
    /// Typ daty sprzedaży - dziennik faktur cyklicznych.
    /// </summary>
    public enum InvoiceTemplateSaleDateTypeEnum : int
    {
        /// <summary>
        /// Data wystawienia.
        /// </summary>
        IssueDate = 1,

        /// <summary>
        /// Ostatni dzień poprzedniego miesiąca.
        /// </summary>
        LastDayOfPrevMonth = 2,

        /// <summary>
        /// Inna data.
        /// </summary>
        Other = 3
    }
}
