/*
 * Price kinds as short; Undefined aliases None at 0, Gross is 1 and Net 2, each with a display
 * Description.
 */
using System.ComponentModel;

namespace PrilaDex.HandelBusinessLayer.Enums
{
    public enum PriceKind : short
    {
        [Description("")]
        None = 0,

        [Description("Brutto")]
        Gross,

        [Description("Netto")]
        Net,

        [Description("")]
        Undefined = None
    }
}
