/*
 * Release modes as short: Auto 0, SemiAuto 1, Manual 2.
 */
namespace PrilaDex.Handel.BusinessLayer.Enums
{
    public enum ReleaseMode : short
    {
        Auto = 0,
        SemiAuto = 1,
        Manual = 2
    }
}
