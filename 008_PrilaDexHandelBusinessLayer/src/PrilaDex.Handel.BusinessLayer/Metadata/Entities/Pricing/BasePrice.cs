/*
 * Entity giving a product's base price as a decimal together with its currency.
 */
namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Pricing
{
    public class BasePrice : EntityBase
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public decimal Value { get; set; }
        public string Currency { get; set; }
    }
}
