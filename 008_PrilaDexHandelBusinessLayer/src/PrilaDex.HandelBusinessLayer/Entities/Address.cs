namespace PrilaDex.HandelBusinessLayer.Entities
{
    /// <summary>
    /// Adres kontrahenta (adres dokumentu, adres dostawy).
    /// </summary>
    public class Address
    {
    }
}
