/*
 * Holds one trading partner's master data for binding and editing. It covers identity, tax
 * numbers, two address sets, bank details, contacts, pricing and credit-limit settings. Nearly
 * every property follows one pattern: a private backing field plus a setter that stores the value
 * and then calls OnPropertyChanged with the property's own name. Listeners therefore learn of each
 * edit in the order the setters run. The extension method SetUsedFlag edits one bit of Flag
 * without touching the others.
 */
using PrilaDex.Common.Interfaces.Entities;
using System;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    /// <summary>
    /// Derives from EntityBase, which supplies the OnPropertyChanged that every notifying setter
    /// below calls.
    /// </summary>
    public class Contractor : EntityBase
    {
        #region PROPERTIES
        /// <summary>
        /// The value is stored first and the notification sent second, so a listener that reads Id
        /// back sees the new value. There is no equality check, so assigning the same value again
        /// still notifies. The string passed must match the property name exactly, or listeners
        /// bound to "Id" will not refresh.
        /// </summary>
        public int Id 
        { 
            get { return this.id; } 
            set 
            {
                this.id = value; 
                this.OnPropertyChanged("Id");
            } 
        }
        /// <summary>
        /// Flag is an auto-property, so changes to it raise no notification, and that includes
        /// changes made through SetUsedFlag. It is an Int16 used as a set of bit flags.
        /// </summary>
        public Int16 Flag { get; set; }
        public string Shortcut 
        { 
            get { return this.shortcut; } 
            set 
            { 
                this.shortcut = value; 
                this.OnPropertyChanged("Shortcut");
            } 
        }
        public string Name 
        { 
            get { return this.name; } 
            set 
            { 
                this.name = value; 
                this.OnPropertyChanged("Name");
            } 
        }
        /// <summary>
        /// Receivables and Liabilities are doubles stored exactly as given. No rounding or sign
        /// check takes place here.
        /// </summary>
        public double Receivables 
        { 
            get { return this.receivables; } 
            set 
            { 
                this.receivables = value; 
                this.OnPropertyChanged("Receivables");
            } 
        }
        public double Liabilities 
        { 
            get { return this.liabilities; } 
            set 
            { 
                this.liabilities = value; 
                this.OnPropertyChanged("Liabilities");
            } 
        }
        /// <summary>
        /// Street through Country form the first address set. Street2 through Country2 below form a
        /// second set with the same shape.
        /// </summary>
        public string Street 
        { 
            get { return this.street; } 
            set 
            { 
                this.street = value; 
                this.OnPropertyChanged("Street");
            } 
        }
        public string HouseNumber 
        { 
            get { return this.houseNumber; } 
            set 
            { 
                this.houseNumber = value; 
                this.OnPropertyChanged("HouseNumber");
            } 
        }
        public string FlatNumber 
        { 
            get { return this.flatNumber; } 
            set 
            { 
                this.flatNumber = value; 
                this.OnPropertyChanged("FlatNumber");
            } 
        }
        public string PostalCode 
        { 
            get { return this.postalCode; } 
            set 
            { 
                this.postalCode = value; 
                this.OnPropertyChanged("PostalCode");
            } 
        }
        public string City 
        { 
            get { return this.city; } 
            set 
            { 
                this.city = value; 
                this.OnPropertyChanged("City");
            } 
        }
        /// <summary>
        /// Province is stored in the field named privince, so code reading the field directly must
        /// use that name.
        /// </summary>
        public string Province 
        { 
            get { return this.privince; } 
            set 
            { 
                this.privince = value; 
                this.OnPropertyChanged("Province");
            } 
        }
        public string Country 
        { 
            get { return this.country; } 
            set 
            { 
                this.country = value; 
                this.OnPropertyChanged("Country");
            } 
        }
        /// <summary>
        /// NIP, REGON and PESEL are stored as plain strings with no format check. Null, empty or
        /// malformed values are accepted and still notify.
        /// </summary>
        public string NIP 
        { 
            get { return this.nip; } 
            set 
            { 
                this.nip = value; 
                this.OnPropertyChanged("NIP");
            } 
        }
        public string REGON 
        { 
            get { return this.regon; } 
            set 
            { 
                this.regon = value; 
                this.OnPropertyChanged("REGON");
            } 
        }
        public string PESEL 
        { 
            get { return this.pesel; } 
            set 
            { 
                this.pesel = value; 
                this.OnPropertyChanged("PESEL");
            } 
        }
        /// <summary>
        /// VIES and VATPayerActive are independent booleans. Setting one never changes the other.
        /// </summary>
        public bool VIES 
        { 
            get { return this.vies; } 
            set 
            { 
                this.vies = value; 
                this.OnPropertyChanged("VIES");
            } 
        }
        public bool VATPayerActive 
        { 
            get { return this.vatPayerActive; } 
            set 
            { 
                this.vatPayerActive = value; 
                this.OnPropertyChanged("VATPayerActive");
            } 
        }
        /// <summary>
        /// The backing field bankName is declared public. Code that assigns the field directly
        /// bypasses this setter and raises no notification.
        /// </summary>
        public string BankName 
        { 
            get { return this.bankName; } 
            set 
            { 
                this.bankName = value; 
                this.OnPropertyChanged("BankName");
            } 
        }
        public string AccountNo 
        { 
            get { return this.accountNo; } 
            set 
            { 
                this.accountNo = value; 
                this.OnPropertyChanged("AccountNo");
            } 
        }
        public string FirstName 
        { 
            get { return this.firstName; } 
            set 
            { 
                this.firstName = value; 
                this.OnPropertyChanged("FirstName");
            } 
        }
        public string LastName 
        { 
            get { return this.lastName; } 
            set 
            { 
                this.lastName = value; 
                this.OnPropertyChanged("LastName");
            } 
        }
        public string Fax 
        { 
            get { return this.fax; } 
            set 
            { 
                this.fax = value; 
                this.OnPropertyChanged("Fax");
            } 
        }
        public string WWW 
        { 
            get { return this.www; } 
            set 
            { 
                this.www = value; 
                this.OnPropertyChanged("WWW");
            } 
        }
        public string Email 
        { 
            get { return this.email; } 
            set 
            { 
                this.email = value; 
                this.OnPropertyChanged("Email");
            } 
        }
        public string Phone 
        { 
            get { return this.phone; } 
            set 
            { 
                this.phone = value; 
                this.OnPropertyChanged("Phone");
            } 
        }
        public string Phone2 
        { 
            get { return this.phone2; } 
            set 
            { 
                this.phone2 = value; 
                this.OnPropertyChanged("Phone2");
            } 
        }
        /// <summary>
        /// The second address set begins here. Its setters are separate from the first set's, so
        /// copying one set to the other means assigning each property, which raises one
        /// notification per property.
        /// </summary>
        public string Street2 
        { 
            get { return this.street2; } 
            set 
            { 
                this.street2 = value; 
                this.OnPropertyChanged("Street2");
            } 
        }
        public string HouseNumber2 
        { 
            get { return this.houseNumber2; } 
            set 
            { 
                this.houseNumber2 = value; 
                this.OnPropertyChanged("HouseNumber2");
            } 
        }
        public string FlatNumber2 
        { 
            get { return this.flatNumber2; } 
            set 
            { 
                this.flatNumber2 = value; 
                this.OnPropertyChanged("FlatNumber2");
            } 
        }
        public string PostalCode2 
        { 
            get { return this.postalCode2; } 
            set 
            { 
                this.postalCode2 = value; 
                this.OnPropertyChanged("PostalCode2");
            } 
        }
        public string City2 
        { 
            get { return this.city2; } 
            set 
            { 
                this.city2 = value; 
                this.OnPropertyChanged("City2");
            } 
        }
        public string Province2 
        { 
            get { return this.province2; } 
            set 
            { 
                this.province2 = value; 
                this.OnPropertyChanged("Province2");
            } 
        }
        public string Country2 
        { 
            get { return this.country2; } 
            set 
            { 
                this.country2 = value; 
                this.OnPropertyChanged("Country2");
            } 
        }
        public string Registry 
        { 
            get { return this.registry; } 
            set 
            { 
                this.registry = value;
                this.OnPropertyChanged("Registry");
            }
        }
        /// <summary>
        /// PaymentFormId is a non-nullable int, so an unset contractor reports 0 rather than null.
        /// </summary>
        public int PaymentFormId 
        { 
            get { return this.paymentFormId; } 
            set 
            { 
                this.paymentFormId = value;
                this.OnPropertyChanged("PaymentFormId");
            } 
        }
        public string SalesPriceType 
        { 
            get { return this.salesPriceType; } 
            set 
            { 
                this.salesPriceType = value;
                this.OnPropertyChanged("SalesPriceType");
            } 
        }
        public string SalesPriceKind 
        { 
            get { return this.salesPriceKind; } 
            set 
            { 
                this.salesPriceKind = value;
                this.OnPropertyChanged("SalesPriceKind");
            } 
        }
        public bool Negotiation 
        { 
            get { return this.negotiation; } 
            set 
            { 
                this.negotiation = value;
                this.OnPropertyChanged("Negotiation");
            } 
        }
        /// <summary>
        /// Limit and LimitAmount are separate properties. Switching Limit off does not clear
        /// LimitAmount, and setting an amount does not switch Limit on.
        /// </summary>
        public bool Limit 
        { 
            get { return this.limit; } 
            set 
            { 
                this.limit = value;
                this.OnPropertyChanged("Limit");
            } 
        }
        public double LimitAmount 
        { 
            get { return this.limitAmount; } 
            set 
            { 
                this.limitAmount = value;
                this.OnPropertyChanged("LimitAmount");
            } 
        }
        /// <summary>
        /// Discount accepts any double, including negative values or values above 100. No range
        /// check is applied here.
        /// </summary>
        public double Discount 
        { 
            get { return this.discount; } 
            set 
            { 
                this.discount = value;
                this.OnPropertyChanged("Discount");
            } 
        }
        public string ContractorType 
        { 
            get { return this.contractorType; } 
            set 
            { 
                this.contractorType = value;
                this.OnPropertyChanged("ContractorType");
            } 
        }
        /// <summary>
        /// CatalogId is nullable, so null and 0 are distinct states, and callers must handle both.
        /// </summary>
        public int? CatalogId 
        { 
            get { return this.catalogId; } 
            set 
            { 
                this.catalogId = value;
                this.OnPropertyChanged("CatalogId");
            } 
        }
        public Int16 ContractorTag 
        { 
            get { return this.contractorTag; } 
            set 
            { 
                this.contractorTag = value;
                this.OnPropertyChanged("ContractorTag");
            } 
        }
        /// <summary>
        /// The getter reads idFK without the this prefix, but it is the same field the setter
        /// writes. The field is also public, so direct writes skip notification.
        /// </summary>
        public int IdFK 
        { 
            get { return idFK; } 
            set 
            { 
                this.idFK = value;
                this.OnPropertyChanged("IdFK");
            } 
        }
        public string Parameter 
        { 
            get { return this.parameter; } 
            set 
            { 
                this.parameter = value;
                this.OnPropertyChanged("Parameter");
            } 
        }
        /// <summary>
        /// Active is false after construction, because the constructor assigns nothing.
        /// </summary>
        public bool Active 
        { 
            get { return this.active; } 
            set 
            { 
                this.active = value;
                this.OnPropertyChanged("Active");
            } 
        }
        public int ContractorKindId 
        { 
            get { return this.contractorKindId; } 
            set 
            { 
                this.contractorKindId = value;
                this.OnPropertyChanged("ContractorKindId");
            } 
        }
        #endregion

        #region FIELDS

        /// <summary>
        /// Backing fields hold the C# defaults until set: 0 for numbers, false for bools, and null
        /// for strings and for catalogId.
        /// </summary>
        private int id;
        private string shortcut;
        private string name;
        private double receivables;
        private double liabilities;
        private string street;
        private string houseNumber;
        private string flatNumber;
        private string postalCode;
        private string city;
        private string privince;
        private string country;
        private string nip;
        private string regon;
        private string pesel;
        private bool vies;
        private bool vatPayerActive;
        public string bankName;
        private string accountNo;
        private string firstName;
        private string lastName;
        private string fax;
        private string www;
        private string email;
        private string phone;
        private string phone2;
        private string street2;
        private string houseNumber2;
        private string flatNumber2;
        private string postalCode2;
        private string city2;
        private string province2;
        private string country2;
        private string registry;
        private int paymentFormId;
        private string salesPriceType;
        private string salesPriceKind;
        private bool negotiation;
        private bool limit;
        private double limitAmount;
        private double discount;
        private string contractorType;
        private int? catalogId;
        private Int16 contractorTag;
        public int idFK;
        private string parameter;
        private bool active;
        private int contractorKindId;

        #endregion

        /// <summary>
        /// Leaves every field at its default value. Callers must populate the properties they need.
        /// </summary>
        public Contractor()
        {
        }
    }

    /// <summary>
    /// Helpers that act on a Contractor's bit flags.
    /// </summary>
    public static class ContractorExtensionMethods
    {
        /// <summary>
        /// Sets or clears bit 11 (value 2048) of Flag and leaves every other bit as it was. Calling
        /// it twice with the same argument gives the same result as calling it once. A null
        /// Contractor fails when Flag is accessed.
        /// </summary>
        public static void SetUsedFlag(this Contractor c, bool used)
        {
            // OR sets the bit and AND with its complement clears it. For example, with Flag 5,
            // true gives 5 | 2048 = 2053, and false then gives 2053 & ~2048 = 5. The constant and
            // its complement, -2049, both fit in Int16, so the compound assignments convert back
            // to Int16.
            if (used)
                c.Flag |= 1 << 11;
            else
                c.Flag &= ~(1 << 11);
        }
    }
}
