/*
 * Extension methods on Product that pick a unit of measure or its conversion factor by unit type
 * name, and infer a type name from whichever factor equals 1.
 */
namespace PrilaDex.Handel.BusinessLayer.Metadata.Extensions
{
    using Entities.Products;

    public static class ProductExtension
    {
        public const string UNIT1 = "Ewidencyjna";
        public const string UNIT2 = "Dodatkowa1";
        public const string UNIT3 = "Dodatkowa2";

        /// <summary>
        /// Any name other than the three constants selects UnitOfMeassureDef; a blank or whitespace
        /// unit comes back as null.
        /// </summary>
        public static string GetUnit(this Product product, string unitTypeName)
        {
            switch (unitTypeName)
            {
                case UNIT1:
                    return EmptyToNull(product.UnitOfMeassure);
                case UNIT2:
                    return EmptyToNull(product.UnitOfMeassure1st);
                case UNIT3:
                    return EmptyToNull(product.UnitOfMeassure2nd);
                default:
                    return EmptyToNull(product.UnitOfMeassureDef);
            }
        }
        /// <summary>
        /// UNIT1 and any unknown name both read ConversionFactorUoMDef.
        /// </summary>
        public static decimal GetUnitConversionFactor(this Product product, string unitTypeName)
        {
            switch (unitTypeName)
            {
                case UNIT1:
                    return (decimal)product.ConversionFactorUoMDef;
                case UNIT2:
                    return (decimal)product.ConversionFactorUoM1st;
                case UNIT3:
                    return (decimal)product.ConversionFactorUoM2nd;
                default:
                    return (decimal)product.ConversionFactorUoMDef;
            }
        }

        /// <summary>
        /// Tests the factors in the order Def, 1st, 2nd and returns the type of the first that
        /// equals exactly 1; when none does, UNIT1 is returned.
        /// </summary>
        public static string GetUnitType(this Product product)
        {
            if (1 == product.ConversionFactorUoMDef)
                return UNIT1;
            if (1 == product.ConversionFactorUoM1st)
                return UNIT2;
            if (1 == product.ConversionFactorUoM2nd)
                return UNIT3;
            return UNIT1;
        }

        static string EmptyToNull(string unit)
        {
            return !string.IsNullOrWhiteSpace(unit) ? unit : null;
        }

    }
}
