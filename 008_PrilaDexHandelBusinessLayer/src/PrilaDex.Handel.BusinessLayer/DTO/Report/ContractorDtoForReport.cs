/*
 * Holds one contractor's data for printed reports: identity, balances, two address blocks, tax and
 * bank identifiers, contact details, pricing and credit settings, and accounting attributes. Every
 * property carries a System.ComponentModel DisplayName with a Polish label. Tools that read
 * properties through TypeDescriptor show that label in place of the property name, so renaming a
 * property leaves the report caption unchanged, while editing a label changes it. The class has no
 * logic. The warehouse, order and sale report roots each embed it as their buyer or contractor.
 */
namespace PrilaDex.Handel.BusinessLayer.DTO.Report
{
    /// <summary>
    /// No property has a default value. Strings start null, and numeric and bool fields start at 0
    /// or false until set, so a report cannot tell an unset value from a real zero or false.
    /// </summary>
    public class ContractorDtoForReport
    {
        [System.ComponentModel.DisplayName("ID kontrahenta")]
        public int Id { get; set; }
        [System.ComponentModel.DisplayName("Kod kontrahenta")]
        public string Shortcut { get; set; }
        [System.ComponentModel.DisplayName("Nazwa kontrahenta")]
        public string Name { get; set; }
        /// <summary>
        /// Receivables and Liabilities, labelled as amounts due and owed, are double. The document
        /// DTOs keep their totals as decimal, so these print with double formatting and rounding
        /// rather than decimal.
        /// </summary>
        [System.ComponentModel.DisplayName("Należności")]
        public double Receivables { get; set; }
        [System.ComponentModel.DisplayName("Zobowiązania")]
        public double Liabilities { get; set; }
        [System.ComponentModel.DisplayName("Ulica")]
        public string Street { get; set; }
        [System.ComponentModel.DisplayName("Nr domu")]
        public string HouseNumber { get; set; }
        [System.ComponentModel.DisplayName("Nr mieszkania")]
        public string FlatNumber { get; set; }
        [System.ComponentModel.DisplayName("Kod pocztowy")]
        public string PostalCode { get; set; }
        [System.ComponentModel.DisplayName("Miejscowość")]
        public string City { get; set; }
        [System.ComponentModel.DisplayName("Rejon (województwo)")]
        public string Province { get; set; }
        [System.ComponentModel.DisplayName("Kraj")]
        public string Country { get; set; }
        [System.ComponentModel.DisplayName("NIP")]
        public string NIP { get; set; }
        [System.ComponentModel.DisplayName("REGON")]
        public string REGON { get; set; }
        [System.ComponentModel.DisplayName("PESEL")]
        public string PESEL { get; set; }
        /// <summary>
        /// VIES and VATPayerActive are plain bool flags with no null state, so an unknown status
        /// reads the same as false.
        /// </summary>
        [System.ComponentModel.DisplayName("Zarejestrowany w VIES")]
        public bool VIES { get; set; }
        [System.ComponentModel.DisplayName("Podatnik VAT czynny")]
        public bool VATPayerActive { get; set; }
        [System.ComponentModel.DisplayName("Nazwa banku")]
        public string BankName { get; set; }
        [System.ComponentModel.DisplayName("Numer rachunku")]
        public string AccountNo { get; set; }
        [System.ComponentModel.DisplayName("Imię")]
        public string FirstName { get; set; }
        [System.ComponentModel.DisplayName("Nazwisko")]
        public string LastName { get; set; }
        [System.ComponentModel.DisplayName("Fax")]
        public string Fax { get; set; }
        [System.ComponentModel.DisplayName("WWW")]
        public string WWW { get; set; }
        [System.ComponentModel.DisplayName("Email")]
        public string Email { get; set; }
        [System.ComponentModel.DisplayName("Telefon")]
        public string Phone { get; set; }
        [System.ComponentModel.DisplayName("Telefon 2")]
        public string Phone2 { get; set; }
        /// <summary>
        /// A second address block sits beside the first, with the suffix 2 in both property names
        /// and labels. Nothing in this class marks either block as the main one.
        /// </summary>
        [System.ComponentModel.DisplayName("Ulica 2")]
        public string Street2 { get; set; }
        [System.ComponentModel.DisplayName("Nr domu 2")]
        public string HouseNumber2 { get; set; }
        [System.ComponentModel.DisplayName("Nr mieszkania 2")]
        public string FlatNumber2 { get; set; }
        [System.ComponentModel.DisplayName("Kod pocztowy 2")]
        public string PostalCode2 { get; set; }
        [System.ComponentModel.DisplayName("Miejscowość 2")]
        public string City2 { get; set; }
        [System.ComponentModel.DisplayName("Rejon (województwo) 2")]
        public string Province2 { get; set; }
        [System.ComponentModel.DisplayName("Kraj 2")]
        public string Country2 { get; set; }
        [System.ComponentModel.DisplayName("Rejestr (atrybut: rejestr)")]
        public string Registry { get; set; }
        /// <summary>
        /// PaymentFormId holds the numeric id, not a name. The document DTOs carry the readable
        /// name separately in PaymentFormName.
        /// </summary>
        [System.ComponentModel.DisplayName("Forma płatności")]
        public int PaymentFormId { get; set; }
        [System.ComponentModel.DisplayName("Typ ceny")]
        public string SalesPriceType { get; set; }
        [System.ComponentModel.DisplayName("Rodzaj ceny")]
        public string SalesPriceKind { get; set; }
        [System.ComponentModel.DisplayName("Negocjacja cen")]
        public bool Negotiation { get; set; }
        /// <summary>
        /// Limit only flags whether a credit limit applies. The amount is in LimitAmount, which
        /// stays 0 when unset, so the two must be read together.
        /// </summary>
        [System.ComponentModel.DisplayName("Limit kredytu")]
        public bool Limit { get; set; }
        [System.ComponentModel.DisplayName("Kwota")]
        public double LimitAmount { get; set; }
        [System.ComponentModel.DisplayName("Rabat %")]
        public double Discount { get; set; }
        [System.ComponentModel.DisplayName("Rodzaj kontrahenta")]
        public string ContractorType { get; set; }
        /// <summary>
        /// CatalogId is the only nullable value-type property here, so an unset catalog id shows as
        /// null rather than 0.
        /// </summary>
        [System.ComponentModel.DisplayName("ID katalogu kontrahenta")]
        public int? CatalogId { get; set; }
        [System.ComponentModel.DisplayName("Znacznik")]
        public short ContractorTag { get; set; }
        /// <summary>
        /// IdFK and Parameter carry accounting attributes. Their labels name the source attributes,
        /// idFK and parametrFK. For Parameter, the label also names two expected values, foreign
        /// and domestic, but nothing in this class enforces them.
        /// </summary>
        [System.ComponentModel.DisplayName("Księgowanie FK (atrybut: idFK)")]
        public int IdFK { get; set; }
        [System.ComponentModel.DisplayName("Parametr księgowania: zagraniczny, krajowy (atrybut: parametrFK)")]
        public string Parameter { get; set; }
        [System.ComponentModel.DisplayName("Notatka")]
        public string Note { get; set; }
    }

}
