/*
 * Declares a converter contract that maps one Product subtype to another; both type parameters are
 * constrained to Product.
 */
using System;
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.HandelBusinessLayer.Entities.Prices;

namespace PrilaDex.HandelBusinessLayer.Converters
{
    interface IProductConverter<OriginalType, DestinationType>
        where OriginalType : Product
        where DestinationType : Product
    {
        DestinationType Convert(OriginalType type);
    }
}
