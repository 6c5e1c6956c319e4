/*
 * Owner kinds for an address: Contractor 0, Employee 106, Agency 107.
 */
namespace PrilaDex.HandelBusinessLayer.Enums
{
    public enum AddressSubjectType : short
    {
        Contractor = 0,
        Employee = 106,
        Agency = 107
    }
}
