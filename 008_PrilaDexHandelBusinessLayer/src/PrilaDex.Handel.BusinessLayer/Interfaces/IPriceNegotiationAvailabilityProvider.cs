using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.Users.Interfaces.DTO;

namespace PrilaDex.Handel.BusinessLayer.Interfaces
{
    /// <summary>
    /// Interfejs służący do uzyskania informacji czy pole zmiany ceny ręcznej jest edytowalne.
    /// </summary>
    public interface IPriceNegotiationAvailabilityProvider
    {
        /// <summary>
        /// Definiuje czy można zmienić ceny towaru <paramref name="product"/> dla wszystich kontrahentów.
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        bool IsPriceNegotiationAvailable(IProductVat product);

        /// <summary>
        /// Definiuje czy użytkownik <paramref name="user"/> może dokonać zmiany ceny towaru <paramref name="product"/>.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="product"></param>
        /// <returns></returns>
        bool IsPriceNegotiationAvailable(User user, IProductVat product);

        /// <summary>
        /// Definiuje czy można zmienić ceny towaru <paramref name="product"/> przy sprzedaży do kontrahenta <paramref name="contractor"/>.
        /// </summary>
        /// <param name="contractor"></param>
        /// <param name="product"></param>
        /// <returns></returns>
        bool IsPriceNegotiationAvailable(Contractor contractor, IProductVat product);

        /// <summary>
        /// Definiuje czy użytkownik <paramref name="user"/> może dokonać zmiany ceny towaru przy sprzedaży i kontraktorem <paramref name="contractor"/>.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="contractor"></param>
        /// <param name="product"></param>
        /// <returns></returns>
        bool IsPriceNegotiationAvailable(User user, Contractor contractor, IProductVat product);
    }
}
