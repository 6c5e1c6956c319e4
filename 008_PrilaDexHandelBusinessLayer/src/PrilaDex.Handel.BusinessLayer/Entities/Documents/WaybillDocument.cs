/*
 * Holds one waybill as a mutable record with no logic. It covers numbering, status, parallel
 * blocks of sender and receiver address and contact fields, parcel size, insurance and Cod
 * settings, prices, carrier-side identifiers and dates. Nothing here validates or links the
 * fields, so any consistency between them rests with the code that fills the object.
 */
using System;

namespace PrilaDex.Handel.BusinessLayer.Entities.Documents
{
    public class WaybillDocument
    {
        public int Id { get; set; }
        public string documentNumber { get; set; }
        public int serialNumber { get; set; }
        public int SerialNumberDepartment { get; set; }
        /// <summary>
        /// Period is a short, unlike the int serial numbers above it, so values above 32767 do not
        /// fit.
        /// </summary>
        public short Period { get; set; }
        public string typeOfDelivery { get; set; }
        public string documentStatus { get; set; }
        public string senderFirstName { get; set; }
        public string senderLastName { get; set; }
        public string senderCompanyName { get; set; }
        public string senderStreet { get; set; }
        public string senderHouseNumber { get; set; }
        public string senderApartmentNumber { get; set; }
        public string senderCity { get; set; }
        public string senderPostalCode { get; set; }
        public string senderPhoneNumber { get; set; }
        public string senderEmail { get; set; }
        public string senderContactPerson { get; set; }
        public string receiverFirstName { get; set; }
        public string receiverLastName { get; set; }
        public string receiverCompanyName { get; set; }
        public string receiverStreet { get; set; }
        public string receiverHouseNumber { get; set; }
        public string receiverApartmentNumber { get; set; }
        public string receiverCity { get; set; }
        public string receiverPostalCode { get; set; }
        public string receiverPhoneNumber { get; set; }
        public string receiverEmail { get; set; }
        public string receiverContactPerson { get; set; }
        /// <summary>
        /// Dimensions and weight are free strings, so no unit, number format or range is enforced
        /// here.
        /// </summary>
        public string length { get; set; }
        public string width { get; set; }
        public string height { get; set; }
        public string weight { get; set; }
        /// <summary>
        /// Nullable flag: null means unset and differs from false. insuranceValue is not tied to
        /// it, so a value can sit beside a false or null flag.
        /// </summary>
        public bool? isInsurance { get; set; }
        public decimal? insuranceValue { get; set; }
        /// <summary>
        /// Same nullable pattern as isInsurance: codValue and codAccountNumber stay independent of
        /// this flag.
        /// </summary>
        public bool? isCod { get; set; }
        public decimal? codValue { get; set; }
        public string codAccountNumber { get; set; }
        public string operatorName { get; set; }
        /// <summary>
        /// Net, VAT and gross are stored separately and are nullable; nothing checks that net plus
        /// VAT equals gross.
        /// </summary>
        public decimal? price_net { get; set; }
        public decimal? price_vat { get; set; }
        public decimal? price_gross { get; set; }
        public string bliskapaczka_number { get; set; }
        public string bliskapaczka_status { get; set; }
        public string bliskapaczka_status_pol { get; set; }
        public DateTime? bliskapaczka_creationDate { get; set; }
        public string postingPoint_code { get; set; }
        public string destinationPoint_code { get; set; }
        public DateTime? creationDate { get; set; }
        public DateTime? orderDate { get; set; }
        public string bliskapaczka_operatorNumber { get; set; }
        public string documentType { get; set; }
        public string storage { get; set; }
        public string department { get; set; }
        /// <summary>
        /// Non-nullable, so an object created without setting it carries 0 rather than a missing
        /// value.
        /// </summary>
        public int UserId { get; set; }
    }
}
