using System.Collections.Generic;
using System.Linq;
using PrilaDex.Handel.BusinessLayer.Services;
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.Users.Interfaces.DTO;
using PrilaDex.Users.Interfaces.Services;
using Xunit;

namespace PrilaDex.Handel.BusinessLayer.Tests
{
    public class PriceNegotiationAvailabilityProviderTests
    {
        private class Permissions : IPermissionsManager, ILoginService
        {
            private readonly HashSet<string> granted;

            public Permissions(params string[] operations)
            {
                granted = new HashSet<string>(operations.Select(o => "{'Lorvomex':'0','LorvomexERP':'" + o + "'}"));
            }

            public User CurrentUser { get; } = new User();

            public bool VerifyAccess(User user, string[] operations)
            {
                return user == CurrentUser && operations.All(granted.Contains);
            }
        }

        private static PriceNegotiationAvailabilityProvider Provider(params string[] operations)
        {
            var permissions = new Permissions(operations);
            return new PriceNegotiationAvailabilityProvider(permissions, permissions);
        }

        private static Article Product(short isPriceNegotiable)
        {
            return new Article { IsPriceNegotiable = isPriceNegotiable };
        }

        [Fact]
        public void IsPriceNegotiationAvailable_GeneralPermissionAllows()
        {
            Assert.True(Provider("TALSAZO2110").IsPriceNegotiationAvailable(new Contractor(), Product(0)));
        }

        [Fact]
        public void IsPriceNegotiationAvailable_ContractorPermissionNeedsNegotiatingContractor()
        {
            var provider = Provider("TALSAZO2111");

            Assert.True(provider.IsPriceNegotiationAvailable(new Contractor { Negotiation = true }, Product(0)));
            Assert.False(provider.IsPriceNegotiationAvailable(new Contractor { Negotiation = false }, Product(1)));
            Assert.False(provider.IsPriceNegotiationAvailable((Contractor)null, Product(1)));
        }

        [Fact]
        public void IsPriceNegotiationAvailable_ProductPermissionNeedsNegotiableProduct()
        {
            var provider = Provider("TALSAZO2112");

            Assert.True(provider.IsPriceNegotiationAvailable(new Contractor(), Product(1)));
            Assert.False(provider.IsPriceNegotiationAvailable(Product(0)));
            Assert.False(provider.IsPriceNegotiationAvailable(null));
        }

        [Fact]
        public void IsPriceNegotiationAvailable_OtherUserOrNoPermissionRefuses()
        {
            Assert.False(Provider().IsPriceNegotiationAvailable(new Contractor { Negotiation = true }, Product(1)));
            Assert.False(Provider("TALSAZO2110").IsPriceNegotiationAvailable(new User(), Product(1)));
        }
    }
}
