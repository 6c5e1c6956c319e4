/*
 * Models a service product whose VAT, accounting, unit-of-measure, pricing and reverse-charge data
 * live in the shared ProductFlatView record, and every flat-view setter raises OnPropertyChanged
 * only on an actual change. The two additional units of measure are the exception: they are held
 * in instance fields, created with fixed names and renamed to those names whenever they are
 * replaced. Price, duty and excise accessors are computed on each read by type-filtering the
 * inherited Prices and CurrencyPriceParameters collections. The converters in this document map a
 * Service to an Article and back by copying the shared properties one by one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using PrilaDex.HandelBusinessLayer.Validation.Attributes;
using PrilaDex.HandelBusinessLayer.Validation.Etc;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Entities.Products.Base;
using PrilaDex.HandelBusinessLayer.Entities.Products.Sets;
using PrilaDex.HandelBusinessLayer.Dto.WebService;
using PrilaDex.HandelBusinessLayer.Entities.ExternalFormata;
using PrilaDex.HandelBusinessLayer.Entities.GTAX;
using PrilaDex.HandelBusinessLayer.Entities.JPK;
using PrilaDex.HandelBusinessLayer.Entities.Relations;
using PrilaDex.HandelBusinessLayer.Enums;
using PrilaDex.HandelBusinessLayer.Interfaces;
using PrilaDex.HandelBusinessLayer.Keys;
using PrilaDex.Common.CollectionMessageQueue;
using PrilaDex.Common.BusinessLogic;
using PrilaDex.Common.RESTClient.Attributes;
using PrilaDex.Handel.BusinessLayer.Entities.Products;

namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    /// <summary>
    /// Tags the class with ProductType.Service, the value the flat-view constructor writes into
    /// ProductFlatView.Type.
    /// </summary>
    [ProductView(ProductType.Service)]
    public class Service : Product,
        IProductVat, IProductPriceEditPermissionsInfo, IAgriculturePromotionFundAble,
        IVat50DeductionAble
    {

        /// <summary>
        /// These units are kept per instance rather than in ProductFlatView; each new Service
        /// starts with two fresh unit objects named Dodatkowa1 and Dodatkowa2.
        /// </summary>
        AdditionalUoM additionalUoM1 = new AdditionalUoM() { Name = "Dodatkowa1" };
        AdditionalUoM additionalUoM2 = new AdditionalUoM() { Name = "Dodatkowa2" };
        #region Public_Methods

        public Service()
        {
        }

        /// <summary>
        /// Runs the base constructor with the raw data first; a non-null record is then stored in
        /// productFlatView and stamped as ProductType.Service, while a null one skips both steps.
        /// </summary>
        public Service(ProductFlatView productRawData)
            : base(productRawData)
        {
            if (productRawData != null)
            {
                productFlatView = productRawData;
                this.ProductFlatView.Type = ProductType.Service;

            }
        }

        #endregion

        #region ProductFlatVIew

        /// <summary>
        /// Informuje o klasyfikacji VAT produktu
        /// </summary>
        public int? VatRateId
        {
            get { return this.ProductFlatView.VatRateId; }
            // This is a change-only write: the value reaches ProductFlatView and OnPropertyChanged
            // fires only when it differs from the stored one. The other flat-view setters follow
            // the same rule.
            set
            {
                if (this.ProductFlatView.VatRateId != value)
                {
                    this.ProductFlatView.VatRateId = value;
                    OnPropertyChanged("VatRateId");
                }
            }

        }

        /// <summary>
        /// Informuje o klasyfikacji VAT produktu
        /// </summary>
        public VatRate VatRate
        {
            get { return this.ProductFlatView.VatRate; }
            set
            {
                if (this.ProductFlatView.VatRate != value)
                {
                    this.ProductFlatView.VatRate = value;
                    OnPropertyChanged("VatRate");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia kod PKWiU
        /// </summary>
        public string PKWiU
        {
            get
            {
                return this.ProductFlatView.PKWiU;
            }
            set
            {
                // String comparison is by content, so assigning an equal string that came from
                // another source raises no notification.
                if (this.ProductFlatView.PKWiU != value)
                {
                    this.ProductFlatView.PKWiU = value;
                    OnPropertyChanged("PKWiU");
                }
            }
        }

        /// <summary>
        /// FkAccount is stored as given in ProductFlatView, with no check on the account text.
        /// </summary>
        public string FkAccount
        {
            get { return this.ProductFlatView.FkAccount; }
            set
            {
                if (this.ProductFlatView.FkAccount != value)
                {
                    this.ProductFlatView.FkAccount = value;
                    this.OnPropertyChanged("FkAccount");
                }
            }
        }

        public string AccountingParameterType
        {
            get { return this.ProductFlatView.AccountingParameterType; }
            set
            {
                if (this.ProductFlatView.AccountingParameterType != value)
                {
                    this.ProductFlatView.AccountingParameterType = value;
                    this.OnPropertyChanged("AccountingParameterType");
                }
            }
        }

        public string FiscalName
        {
            get { return this.ProductFlatView.FiscalName; }
            set
            {
                if (this.ProductFlatView.FiscalName != value)
                {
                    this.ProductFlatView.FiscalName = value;
                    OnPropertyChanged("FiscalName");
                }
            }
        }

        /// <summary>
        /// Pobiera listę dodatkowych jednostek miar dla artykułu
        /// </summary>
        public List<AdditionalUoM> AdditionalUoMs
        {
            get
            {
                // Returns a new list on each read that holds the two current unit objects. Editing
                // a unit through the list therefore changes this service, but adding or removing
                // list items has no effect.
                return new List<AdditionalUoM>() { additionalUoM1, additionalUoM2 };
            }

        }

        /// <summary>
        /// Pobiera lub ustawia dodatkową jednostkę miary o numerze 1
        /// </summary>
        public AdditionalUoM AdditionalUoM1
        {
            get { return additionalUoM1; }
            set
            {
                // The field is replaced before the rename, so a null value leaves the field null
                // and then throws NullReferenceException on the Name assignment.
                additionalUoM1 = value;
                // Forces the fixed name onto the assigned object, overwriting its Name on the
                // caller's own instance; no property change event is raised, unlike the flat-view
                // setters.
                additionalUoM1.Name = "Dodatkowa1";
            }
        }

        /// <summary>
        /// Pobiera lub ustawia dodatkową jednostkę miary o numerze 2
        /// </summary>
        public AdditionalUoM AdditionalUoM2
        {
            get { return additionalUoM2; }
            set
            {
                additionalUoM2 = value;
                // The second unit follows the same rule: for example, a unit passed in named Box
                // ends up named Dodatkowa2.
                additionalUoM2.Name = "Dodatkowa2";
            }
        }

        /// <summary>
        /// Pobiera lub ustawia jednostkę miary podstawowej artykułu
        /// </summary>
        public string UnitOfMeassureDef
        {
            get
            {
                return this.ProductFlatView.UnitOfMeassureDef;
            }
            set
            {
                if (this.ProductFlatView.UnitOfMeassureDef != value)
                {
                    this.ProductFlatView.UnitOfMeassureDef = value;
                    OnPropertyChanged("UnitOfMeassureDef");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia przelicznik jednostki miary podstawowej artykułu
        /// </summary>
        public double ConversionFactorUoMDef
        {
            get
            {
                return this.ProductFlatView.ConversionFactorUoMDef;
            }
            set
            {
                // Double != compares exactly, so 0.1 + 0.2 against a stored 0.3 counts as a
                // change; NaN never equals itself, so assigning NaN always writes and notifies.
                if (this.ProductFlatView.ConversionFactorUoMDef != value)
                {
                    this.ProductFlatView.ConversionFactorUoMDef = value;
                    OnPropertyChanged("ConversionFactorUoMDef");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia domyślną (czyli podstawową) jednostkę miary dla artykułu
        /// </summary>
        public ProductUnitOfMeasure DefaultUnitOfMeassure
        {
            get
            {
                return this.ProductFlatView.DefaultUnitOfMeassure;
            }
            set
            {
                if (this.ProductFlatView.DefaultUnitOfMeassure != value)
                {
                    this.ProductFlatView.DefaultUnitOfMeassure = value;
                    OnPropertyChanged("DefaultUnitOfMeassure");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia opcje zaokrąglenia przeliczania jednostek miary dla artykułu
        /// </summary>
        public short Rounding
        {
            get
            {
                return this.ProductFlatView.Rounding;
            }
            set
            {
                if (this.ProductFlatView.Rounding != value)
                {
                    this.ProductFlatView.Rounding = value;
                    OnPropertyChanged("Rounding");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia informację czy cena artykułu może być negocjowana
        /// </summary>
        public short IsPriceNegotiable
        {
            get
            {
                return this.ProductFlatView.IsPriceNegotiable;
            }
            set
            {
                if (this.ProductFlatView.IsPriceNegotiable != value)
                {
                    this.ProductFlatView.IsPriceNegotiable = value;
                    OnPropertyChanged("IsPriceNegotiable");
                }
            }
        }

        /// <summary>
        /// This is a non-nullable int, unlike the int? VatRateId, so the absence of a fund cannot
        /// be expressed as null here.
        /// </summary>
        public int AgriculturalPromotionFundId
        {
            get
            {
                return this.ProductFlatView.AgriculturalPromotionFundId;
            }
            set
            {
                if (this.ProductFlatView.AgriculturalPromotionFundId != value)
                {
                    this.ProductFlatView.AgriculturalPromotionFundId = value;
                    OnPropertyChanged("AgriculturalPromotionFundId");
                }
            }
        }
        #endregion

        [Relation(RelationType.OneToMany, "ProductId", RelationOptions.AutoRetrieveDependentData)]
        [Relation(RelationType.OneToMany, "ProductId", RelationOptions.AutoRetrieveDependentData, TargetType = typeof(SellingPrice))]

        [DataMember]
        [XmlArrayItem(typeof(PurchaseCurrencyPrice))]
        [XmlArrayItem(typeof(PurchasePlnPrice))]
        [XmlArrayItem(typeof(BasePrice))]
        [XmlArrayItem(typeof(SellingPrice))]
        [XmlArray("Prices")]
        [Display(AutoGenerateField = false)]
        public virtual IList<SellingPrice> SellingPrices
        {
            // Builds a new list on each read from the Prices elements that are SellingPrice, in
            // their original order; changes to the returned list are not written back.
            get { return this.Prices.Where(p => ((p as SellingPrice) != null)).Cast<SellingPrice>().ToList(); }
        }

        /// <summary>
        /// Pobiera informację o cenie podstawowej produktu
        /// </summary>
        [DataMember]
        [Display(AutoGenerateField = false)]
        [Relation(RelationType.OneToManyExtension, "ProductId", RelationOptions.AutoRetrieveDependentData, TargetType = typeof(BasePrice))]
        public virtual BasePrice BasePrice
        {
            // Returns the first BasePrice in Prices, or null if there is none; LINQ's Where throws
            // ArgumentNullException if Prices is null.
            get { return this.Prices.Where(p => (p as BasePrice) != null).Cast<BasePrice>().FirstOrDefault(); }
        }

        /// <summary>
        /// Pobiera informację o cenie zakupu wyrażonej w walucie obcej
        /// </summary>
        [DataMember]
        [Display(AutoGenerateField = false)]
        [Relation(RelationType.OneToManyExtension, "ProductId", RelationOptions.AutoRetrieveDependentData, TargetType = typeof(PurchaseCurrencyPrice))]
        public virtual PurchaseCurrencyPrice PurchaseCurrencyPrice
        {
            // Uses the same first-match lookup, so a second PurchaseCurrencyPrice in Prices is
            // never returned here.
            get { return this.Prices.Where(p => (p as PurchaseCurrencyPrice) != null).Cast<PurchaseCurrencyPrice>().FirstOrDefault(); }
        }

        /// <summary>
        /// Pobiera informację o cenie zakupu wyrażonej w PLN
        /// </summary>
        [DataMember]
        [Display(AutoGenerateField = false)]
        [Relation(RelationType.OneToManyExtension, "ProductId", RelationOptions.AutoRetrieveDependentData, TargetType = typeof(PurchasePlnPrice))]
        public virtual PurchasePlnPrice PurchasePlnPrice
        {
            get { return this.Prices.Where(p => (p as PurchasePlnPrice) != null).Cast<PurchasePlnPrice>().FirstOrDefault(); }
        }
        
        /// <summary>
        /// Pobiera informację o parametrach cenowych  wyrażonej w walucie obcej
        /// </summary>
        [DataMember]
        [Display(AutoGenerateField = false)]
        [Relation(RelationType.OneToManyExtension, "ProductId", RelationOptions.AutoRetrieveDependentData, TargetType = typeof(AdditionalPriceParameter))]
        public virtual AdditionalPriceParameter AdditionalPriceParameter
        {
            // The currency parameters are looked up in CurrencyPriceParameters rather than in
            // Prices, taking the first match or null.
            get { return CurrencyPriceParameters.Where(p => (p as AdditionalPriceParameter) != null).Cast<AdditionalPriceParameter>().FirstOrDefault(); }
        }
        /// <summary>
        /// Pobiera informację o cle
        /// </summary>
        [DataMember]
        [Display(AutoGenerateField = false)]
        [Relation(RelationType.OneToManyExtension, "ProductId", RelationOptions.AutoRetrieveDependentData, TargetType = typeof(Duty))]
        public virtual Duty Duty
        {
            // Duty, like Excise below, is the first element of its type; any further ones can be
            // reached only through CurrencyPriceParameters.
            get { return CurrencyPriceParameters.Where(p => (p as Duty) != null).Cast<Duty>().FirstOrDefault(); }
        }
        /// <summary>
        /// Pobiera informację akcyzie 
        /// </summary>
        [DataMember]
        [Display(AutoGenerateField = false)]
        [Relation(RelationType.OneToManyExtension, "ProductId", RelationOptions.AutoRetrieveDependentData, TargetType = typeof(Excise))]
        public virtual Excise Excise
        {
            get { return CurrencyPriceParameters.Where(p => (p as Excise) != null).Cast<Excise>().FirstOrDefault(); }
        }

        /// <summary>
        /// 0:Brak, 1:Rolnik ryczałtowy, 2:Podatnik czynny
        /// </summary>
        [DataMember]
        public short ReverseCharge
        {
            get { return ProductFlatView.ReverseCharge; }
            set
            {
                // There is no range check, so any short is stored, not only the 0, 1 and 2
                // documented above.
                if (ProductFlatView.ReverseCharge != value)
                {
                    ProductFlatView.ReverseCharge = value;
                    OnPropertyChanged("ReverseCharge");
                }
            }
        }

        [DataMember]
        [Display(AutoGenerateField = false)]
        public bool ApplyVat50Deduction
        {
            get
            {
                // Reads and writes the productFlatView field directly, instead of the
                // ProductFlatView property used by the other members.
                return this.productFlatView.ApplyVat50Deduction;
            }
            set
            {
                // The value is compared before writing, so assigning the same bool again raises no
                // notification.
                if (value != this.productFlatView.ApplyVat50Deduction)
                {
                    this.productFlatView.ApplyVat50Deduction = value;
                  
                    OnPropertyChanged("ApplyVat50Deduction");
                }
            }
        }
        
    }
}
