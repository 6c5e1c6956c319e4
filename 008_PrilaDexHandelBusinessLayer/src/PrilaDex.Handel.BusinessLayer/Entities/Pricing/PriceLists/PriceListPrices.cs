namespace PrilaDex.Handel.BusinessLayer.Entities.Pricing.PriceLists
{
    /// <summary>
    /// Cena produktu w cenniku.
    /// </summary>
    public class PriceListProductPrice : EntityBase
    {
    }

    /// <summary>
    /// Cena kategorii produktów w cenniku.
    /// </summary>
    public class PriceListProductKindPrice : EntityBase
    {
    }
}
