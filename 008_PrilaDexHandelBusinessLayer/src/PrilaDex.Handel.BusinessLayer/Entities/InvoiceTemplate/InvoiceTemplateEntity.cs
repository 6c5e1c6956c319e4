/*
 * Describes an invoice template's schedule: document id, start and expiry dates, interval,
 * sale-date type and an optional other sale date. Equals and GetHashCode both cover all seven
 * properties. As a result, two instances with equal fields compare equal and hash alike.
 */
using System;
using PrilaDex.Handel.BusinessLayer.Enums;

namespace PrilaDex.Handel.BusinessLayer.Entities.InvoiceTemplate
{
    public class InvoiceTemplateEntity
    {
        public int Id { get; set; }
        public int IdDK { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime ExpiredDate { get; set; }
        public InvoiceTemplateIntervalEnum Interval { get; set; }
        public InvoiceTemplateSaleDateTypeEnum SaleDateType { get; set; }
        public DateTime? OtherSaleDate { get; set; }

        /// <summary>
        /// Returns false for null or any other type, because the pattern match fails. Two null
        /// OtherSaleDate values compare as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is InvoiceTemplateEntity other)
            {
                return Id == other.Id &&
                    IdDK == other.IdDK &&
                    StartDate == other.StartDate &&
                    ExpiredDate == other.ExpiredDate &&
                    Interval == other.Interval &&
                    SaleDateType == other.SaleDateType &&
                    OtherSaleDate == other.OtherSaleDate;
            }

            return false;
        }

        /// <summary>
        /// Folds each field's hash in by multiply-then-add, and the products wrap silently under
        /// default unchecked arithmetic. Changing any property changes the hash, so an instance
        /// stored in a hash set or used as a dictionary key must not be modified.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -927288454;
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            hashCode = hashCode * -1521134295 + IdDK.GetHashCode();
            hashCode = hashCode * -1521134295 + StartDate.GetHashCode();
            hashCode = hashCode * -1521134295 + ExpiredDate.GetHashCode();
            hashCode = hashCode * -1521134295 + Interval.GetHashCode();
            hashCode = hashCode * -1521134295 + SaleDateType.GetHashCode();
            hashCode = hashCode * -1521134295 + OtherSaleDate.GetHashCode();
            return hashCode;
        }
    }
}
