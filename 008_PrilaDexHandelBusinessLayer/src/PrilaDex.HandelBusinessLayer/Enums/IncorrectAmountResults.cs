/*
 * Choices for handling an incorrect amount, with implicit values 0, 1 and 2.
 */
namespace PrilaDex.HandelBusinessLayer.Enums
{
    public enum IncorrectAmountResults
    {
        Reduce,

        Leave,

        Cancel
    }
}
