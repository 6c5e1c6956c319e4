/*
 * Price parameter kinds as short: None 0, Margin 1, Markup 2.
 */
namespace PrilaDex.HandelBusinessLayer.Enums
{
    public enum PriceParameterKind : short
    {
        None = 0,
        Margin = 1,
        Markup = 2
    }
}
