namespace PrilaDex.HandelBusinessLayer.Enums
{
    // <summary>
    // Enum określający typ rabatu.
    // </summary>
    public enum DiscountKind : short
    {
        /// <summary>
        /// Procentowy.
        /// </summary>
        Percent = 1,

        /// <summary>
        /// Kwotowy.
        /// </summary>
        Value
    };
}
