/*
 * Describes one currency by shortcut and name, along with an active flag and creation and
 * modification audit fields.
 */
using System;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class Currency
    {
        #region PROPERTIES
        public int Id { get; set; }
        public bool IsActive { get; set; }
        public string Shortcut { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ExchangeRateAmount is an int, so it cannot hold fractional values.
        /// </summary>
        public int ExchangeRateAmount { get; set; }
        /// <summary>
        /// The audit fields are nullable and stay null until set.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        #endregion
    }
}
