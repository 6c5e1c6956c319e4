/*
 * Adds offer-related fields to ContractorDTO and declares lookup DTOs for price types, VAT rates,
 * payment forms, payment registers and articles. It also declares the history DTOs: a ChangeSetDTO
 * groups the field changes saved by one user at one time, and the offer history tab lists these
 * change sets.
 */
using System;
using System.Collections.Generic;
using Contacts.BusinessLayer.Common;

namespace Contacts.BusinessLayer.DTOs
{
    public partial class ContractorDTO
    {
        /// <summary>
        /// DefaultPriceType and IsGrossPrice are nullable, so a contractor can have no default
        /// price type and no gross/net preference.
        /// </summary>
        public int? DefaultPriceType { get; set; }
        public bool? IsGrossPrice { get; set; }
        public string RegistryId { get; set; }
        /// <summary>
        /// PaymentFormId is text here, unlike the int Id of PaymentTypeDTO.
        /// </summary>
        public string PaymentFormId { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string FlatNumber { get; set; }
        public string PostalCode { get; set; }
        public string Town { get; set; }
        public string Country { get; set; }
    }

    public partial class PriceTypeDTO
    {
        public int Id { get; set; }
        public char Symbol { get; set; }
        public string Name { get; set; }
        public bool IsGrossPrice { get; set; }
    }

    public partial class VatRateDTO
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal Rate { get; set; }
    }

    public partial class PaymentTypeDTO
    {
        public int Id { get; set; }
        public string TypeName { get; set; }
    }

    public partial class PaymentRegisterDTO
    {
        public int Id { get; set; }
        public string RegisterName { get; set; }
        public int RegistryType { get; set; }
    }

    public partial class ArticleDTO
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public ArticleType ArticleType { get; set; }
        public string UnitOfMeasurement { get; set; }
        public int VatRateId { get; set; }
        /// <summary>
        /// Net prices are keyed by a char, the same type as PriceTypeDTO.Symbol. The dictionary
        /// starts empty.
        /// </summary>
        public Dictionary<char, decimal> NetPrices { get; set; } = new Dictionary<char, decimal>();
    }

    public partial class ArticleShortDTO
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public ArticleType ArticleType { get; set; }
    }

    public partial class ChangeSetDTO
    {
        public string AuditUserName { get; set; }
        public DateTime AuditDate { get; set; }
        /// <summary>
        /// Holds the field-level differences of one save. It has no initialiser, so it is null
        /// until it is filled.
        /// </summary>
        public List<FieldChangeDTO> Changes { get; set; }
    }

    public partial class FieldChangeDTO
    {
        public string FieldName { get; set; }
        public string NewValue { get; set; }
        /// <summary>
        /// OldValue and NewValue are strings, so values of any type arrive here already converted
        /// to text.
        /// </summary>
        public string OldValue { get; set; }
        public string Group { get; set; }
    }
}
