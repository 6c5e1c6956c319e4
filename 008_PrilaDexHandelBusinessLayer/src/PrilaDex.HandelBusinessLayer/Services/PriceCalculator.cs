/*
 * Declares PriceCalculator as a class with no members, state or behavior.
 */
using PrilaDex.HandelBusinessLayer.ValueType;

namespace PrilaDex.HandelBusinessLayer.Services
{
    public class PriceCalculator
    {
    }
}
