/*
 * Groups three price-negotiation permission identifiers as string constants: one for negotiation
 * in general, one for contractors and one for articles. Each is a single-quoted JSON-like object
 * with two keys.
 */
using PrilaDex.App.Interfaces.Context;
using PrilaDex.Handel.BusinessLayer.Interfaces;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.Users.Interfaces.DTO;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Common;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;

namespace PrilaDex.Handel.BusinessLayer.Services
{
    /// <summary>
    /// With no access modifier the struct is internal, so these constants are usable only inside
    /// this assembly.
    /// </summary>
    struct Permission
    {
        // ReSharper disable once InconsistentNaming
        public const string PriceNegotiationForContractors = "{'Lorvomex':'0','LorvomexERP':'TALSAZO2111'}";

        // ReSharper disable once InconsistentNaming
        public const string PriceNegotiationForArticles = "{'Lorvomex':'0','LorvomexERP':'TALSAZO2112'}";

        // ReSharper disable once InconsistentNaming
        public const string PriceNegotiation = "{'Lorvomex':'0','LorvomexERP':'TALSAZO2110'}";
    }
}
