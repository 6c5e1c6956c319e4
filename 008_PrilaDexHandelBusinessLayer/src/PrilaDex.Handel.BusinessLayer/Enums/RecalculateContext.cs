/*
 * Identifies the change that triggers a recalculation, stored as short values from 0 to 26.
 */
namespace PrilaDex.Handel.BusinessLayer.Enums
{
    public enum RecalculateContext : short
    {
        DoesntMatter = 0,
        SaleOrderCode = 1,
        Contractor = 2,
        ContractorDiscount = 3,
        Receiver = 4,
        ReceiverDiscount = 5,
        IssueDateExtraPricing = 6,
        SaleDateExtraPricing = 7,
        IssueDateArticle = 8,
        SaleDateArticle = 9,
        CurrencyRate = 10,
        PriceType = 11,
        PriceKind = 12,
        Department = 13,
        /// <summary>
        /// Other is an alias of DoesntMatter, both 0, so it does not take a new number; numbering
        /// resumes at 14 after Department 13.
        /// </summary>
        Other = DoesntMatter,
        /// <summary>
        /// Values from here on are explicit, so a new member must take a number that no existing
        /// member uses, or the two become indistinguishable.
        /// </summary>
        ContractorPrinceFromContractorChanged = 14,
        ContractorPrinceFromReceiverChanged = 15,
        IssueDateInPrinceRecalculation = 16,
        IssueDateInDiscountRecalculation = 17,
        SaleDateRecalculation = 18,
        CurrencyRateRecalculation = 19,
        DepartmentRecalculation = 20,
        BruttoRecalculate = 21,
        PercentPositionDiscountPosition = 22,
        PercentPositionDiscountMaster = 23,
        PercentHeaderDiscount = 24,
        AmountDiscount = 25,
        ContractorChanged = 26
    }
}
