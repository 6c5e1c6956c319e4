/*
 * A read-only view of one order position's product, amount and units of measure. The private
 * setters mean only code inside this class can assign them.
 */
using System.ComponentModel.DataAnnotations;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class OrderPositionProduct
    {
        #region PROPERTIES

        /// <summary>
        /// The Key attribute marks OrderPositionId as this entity's primary key.
        /// </summary>
        [Key]
        public int OrderPositionId { get; private set; }

        public int? ProductId { get; private set; }
        public double Amount { get; private set; }
        public string UnitOfMeasureName { get; private set; }
        public string DefaultUnitOfMeasure { get; private set; }
        public string AdditionalUnitOfMeasure1 { get; private set; }
        /// <summary>
        /// The conversion factors are nullable, so an additional unit of measure can be present
        /// with no factor.
        /// </summary>
        public double? AdditionalUnitOfMeasure1ConversionFactor { get; private set; }
        public string AdditionalUnitOfMeasure2 { get; private set; }
        public double? AdditionalUnitOfMeasure2ConversionFactor { get; private set; }
        #endregion
    }
}
