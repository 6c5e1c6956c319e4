namespace PrilaDex.HandelBusinessLayer.Entities
{
    /// <summary>
    /// Zdjęcie (produktu).
    /// </summary>
    public class Image
    {
    }
}
