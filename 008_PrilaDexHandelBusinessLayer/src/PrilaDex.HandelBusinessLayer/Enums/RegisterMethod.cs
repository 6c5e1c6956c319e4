namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Wyliczenie opisuje metodę rejestracji sprzedaży.
    /// </summary>
    public enum RegisterMethod : short
    {
        /// <summary>
        /// Ewidencja memoriałowa.
        /// </summary>
        Accrual = 1,

        /// <summary>
        /// Ewidencja kasowa.
        /// </summary>
        Cash = 2
    }
}
