/*
 * Data entity mapping a contractor id, marked as the key, to a discount value.
 */
namespace PrilaDex.Handel.Dal.Entities
{
    using System.ComponentModel.DataAnnotations;

    public class ContractorDiscount
    {
        [Key]
        public int ContractorId { get; set; }

        public double Discount { get; set; }
    }
}
