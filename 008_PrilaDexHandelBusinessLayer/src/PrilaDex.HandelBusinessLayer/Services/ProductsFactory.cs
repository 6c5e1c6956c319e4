/*
 * Declares ProductsFactory as a class with no members, state or behavior.
 */
using PrilaDex.Handel.BusinessLayer.Entities;

namespace PrilaDex.HandelBusinessLayer.Services
{
    public class ProductsFactory
    {
    }
}
