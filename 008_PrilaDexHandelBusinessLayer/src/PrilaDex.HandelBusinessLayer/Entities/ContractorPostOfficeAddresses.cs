/*
 * Holds one named postal address: street, house and apartment numbers, post office, district,
 * commune, place, postcode, province and country. Every property is a virtual auto-property, so a
 * derived type can override it. The class has no base type and raises no change notification.
 */
namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class ContractorPostOfficeAddresses
    {

        public ContractorPostOfficeAddresses()
        {
        }
        /// <summary>
        /// Khid and Id are plain ints that start at 0 until assigned.
        /// </summary>
        public virtual int Khid { get; set; }
        public virtual int Id { get; set; }
        public virtual string AddressName { get; set; }
        public virtual string Street { get; set; }
        public virtual string PostOffice { get; set; }
        public virtual string District { get; set; }
        public virtual string Commune { get; set; }
        public virtual string Place { get; set; }
        public virtual string PostCode { get; set; }
        public virtual string ApartmentNo { get; set; }
        public virtual string HouseNo { get; set; }
        public virtual string Province { get; set; }
        public virtual string Country { get; set; }
    }
}
