/*
 * Checks the Product extension helpers that pick a unit symbol or a conversion factor by unit-type
 * name, and that derive a product's unit type from its conversion factors.
 */
using PrilaDex.Handel.BusinessLayer.Metadata.Entities.Products;
using PrilaDex.Handel.BusinessLayer.Metadata.Extensions;
using Xunit;

namespace PrilaDex.Handel.BusinessLayer.Tests
{
    public class ProductExtensionTests
    {
        [Fact]
        public void ProductExtension_FindsUnitAndFactorByUnitType()
        {
            var product = new Product
            {
                UnitOfMeassure = "szt.", UnitOfMeassure1st = "opak", ConversionFactorUoM1st = 1,
                UnitOfMeassure2nd = " ", ConversionFactorUoM2nd = 0.5, UnitOfMeassureDef = "kg", ConversionFactorUoMDef = 12
            };

            Assert.Equal("szt.", product.GetUnit(ProductExtension.UNIT1));
            Assert.Equal("opak", product.GetUnit("Dodatkowa1"));
            // A second unit made of only a space comes back as null, yet its factor 0.5 is still
            // returned below.
            Assert.Null(product.GetUnit("Dodatkowa2"));
            Assert.Equal("kg", product.GetUnit("inna"));
            Assert.Equal(0.5m, product.GetUnitConversionFactor("Dodatkowa2"));
            Assert.Equal("Dodatkowa1", product.GetUnitType());
            // Only the first conversion factor changes, and the derived unit type switches with
            // it.
            product.ConversionFactorUoM1st = 2;
            Assert.Equal("Ewidencyjna", product.GetUnitType());
        }
    }
}
