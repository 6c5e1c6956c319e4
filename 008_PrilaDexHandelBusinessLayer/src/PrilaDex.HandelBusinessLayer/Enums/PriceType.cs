/*
 * Price types and other pricing-related values with Polish names, stored as short values running
 * consecutively from 1 to 14.
 */
namespace PrilaDex.HandelBusinessLayer.Enums
{
    public enum PriceType: short
    {
        CenaA = 1,
        CenaB = 2,
        CenaC = 3,
        CenaD = 4,
        CenaIndywidualna = 5,
        CenaZakupu = 6,
        CenaZakupuWalutowa = 7,
        CenaBazowa = 8,
        ParametrCenyWalutowej = 9,
        Clo = 10,
        Akcyza = 11,
        UpustIlosciowy = 12,
        KursWalutySprzedazy = 13,
        KursWalutyZakupu = 14
    }
}
