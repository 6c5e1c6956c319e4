/*
 * Exception type with only a parameterless constructor, so it adds no custom message.
 */
using System;

namespace PrilaDex.HandelBusinessLayer.Services
{
    public class AmountOutOfRangeException : Exception
    {
        public AmountOutOfRangeException() { }
    }
}
