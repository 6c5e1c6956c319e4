namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Jednostka miary produktu (jednostka rekordu lub jednostki pomocnicze).
    /// </summary>
    public enum ProductUnitOfMeasure : short
    {
        NotChoosed = 0,
        Record = 254,
        Additional1 = 253,
        Additional2 = 252
    }
}
