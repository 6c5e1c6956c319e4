/*
 * Recalculation variants stored as short values from 0 to 14.
 */
namespace PrilaDex.Handel.BusinessLayer.Enums
{
    public enum RecalculateVariant : short
    {
        Standard = 0,
        PreventMultipleRecalculation = 1,
        Brutto2Netto = 2,
        IssueDate = 3,
        SaleDate = 4,
        ParameterDate = 5,
        ReadExisting = 6,
        PartOfProductSet = 7,
        ContractorChanged = 8,
        ProductChanged = 9,
        PositionPriceTypeChanged = 10,
        Correction = 11,
        /// <summary>
        /// None aliases Standard as 0, and Refresh continues at 12 after Correction 11.
        /// </summary>
        None = Standard,
        Refresh = 12,
        PercentDiscountPosition = 13,
        PercentDiscountHeader = 14
    }
}
