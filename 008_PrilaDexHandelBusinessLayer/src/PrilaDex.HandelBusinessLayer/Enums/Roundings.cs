namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Enum definiuje typy zaokrągleń wartości w systemie.
    /// </summary>
    public enum Roundings : short
    {
        ToOneThenThousend,//0
        ToOneThousandth,
        ToOneHundredth,
        ToOneTenth,
        ToOne,
        ToTen,
        ToHunderd
    }
}
