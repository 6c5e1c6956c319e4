/*
 * Decides whether a user may negotiate a price by checking permission strings through
 * IPermissionsManager. The overloads without a user take it from ILoginService.CurrentUser and
 * then run the same checks. Checks go from broadest to narrowest: a general permission allows
 * every case, then a contractor permission combined with the contractor's Negotiation flag, then a
 * product permission combined with the product's IsPriceNegotiable value.
 */
#region

using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.HandelBusinessLayer.Entities.Fk;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.Handel.BusinessLayer.Interfaces;
using PrilaDex.Users.Interfaces;
using PrilaDex.Users.Interfaces.DTO;
using PrilaDex.Users.Interfaces.Services;

#endregion

namespace PrilaDex.Handel.BusinessLayer.Services
{
    public class PriceNegotiationAvailabilityProvider : IPriceNegotiationAvailabilityProvider
    {
        private readonly IPermissionsManager _permissionManager;
        private readonly ILoginService _loginService;
        
        public PriceNegotiationAvailabilityProvider(IPermissionsManager permissionManager, ILoginService loginService)
        {
            _permissionManager = permissionManager;
            _loginService = loginService;
        }

        public bool IsPriceNegotiationAvailable(Contractor contractor, IProductVat product)
        {
            var currentUser = _loginService.CurrentUser;
            return IsPriceNegotiationAvailable(currentUser, contractor, product);
        }

        /// <summary>
        /// When the contractor check fails, control falls through to the product overload, which
        /// verifies the general permission a second time.
        /// </summary>
        public bool IsPriceNegotiationAvailable(User user, Contractor contractor, IProductVat product)
        {
            if (_permissionManager.VerifyAccess(user, new string[] { "{'Lorvomex':'0','LorvomexERP':'TALSAZO2110'}" }))
            {
                return true;
            }
            //kontrahen ma zezwolenie
            if (contractor != null &&
                _permissionManager.VerifyAccess(user, new string[] { "{'Lorvomex':'0','LorvomexERP':'TALSAZO2111'}" }) &&
                contractor.Negotiation)
            {
                return true;
            }
            //produkt może być negocjowany
            return IsPriceNegotiationAvailable(user, product);
        }
        
        public bool IsPriceNegotiationAvailable(IProductVat product)
        {
            var currentUser = _loginService.CurrentUser;
            return IsPriceNegotiationAvailable(currentUser, product);
        }

        /// <summary>
        /// Returns false when product is null, the product permission is missing, or
        /// IsPriceNegotiable is anything other than 1.
        /// </summary>
        public bool IsPriceNegotiationAvailable(User user, IProductVat product)
        {
            if (_permissionManager.VerifyAccess(user, new string[] { "{'Lorvomex':'0','LorvomexERP':'TALSAZO2110'}" }))
            {
                return true;
            }
            // operator ma prawo ignorować blokadę produktu
            if (product != null &&
                _permissionManager.VerifyAccess(user, new string[] { "{'Lorvomex':'0','LorvomexERP':'TALSAZO2112'}" }) &&
                product.IsPriceNegotiable == 1)
            {
                return true;
            }

            //produkt jest zablokowany - negocjowanie niedostępne
            return false;
        }
    }
}
