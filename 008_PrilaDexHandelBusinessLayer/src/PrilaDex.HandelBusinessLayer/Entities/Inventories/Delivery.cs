namespace PrilaDex.HandelBusinessLayer.Entities.Inventories
{
    /// <summary>
    /// Dostawa towaru do magazynu.
    /// </summary>
    public class Delivery
    {
    }
}
