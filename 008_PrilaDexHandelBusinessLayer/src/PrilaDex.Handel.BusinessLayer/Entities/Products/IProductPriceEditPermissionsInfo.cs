/*
 * Exposes a settable integer Id and a settable short IsPriceNegotiable value.
 */
namespace PrilaDex.Handel.BusinessLayer.Entities.Products
{
    public interface IProductPriceEditPermissionsInfo
    {
        int Id { get; set; }
        short IsPriceNegotiable { get; set; }
    }
}
