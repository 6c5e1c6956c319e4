/*
 * Declares how delivery numbers for a product are obtained: the next number, or the largest within
 * a range.
 */
namespace PrilaDex.Handel.BusinessLayer.Interfaces.Documents
{
    public interface IDeliveryNumeration
    {
        int GetNextDeliveryNumber(int productId, bool isUniqueDeliveryNumeration);

        int GetLargestDeliveryNumberExistingWithinRange(int productId, int firstNumber, int lastNumber);

    }
}
