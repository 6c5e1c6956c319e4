/*
 * Models a product set that carries its own prices, VAT data and three set-level switches on top
 * of ProductSet. Scalar properties read and write the shared ProductFlatView record, and each
 * setter raises OnPropertyChanged only when the stored value actually changes. Price accessors are
 * computed on every read by filtering the inherited Prices and CurrencyPriceParameters collections
 * by runtime type, so they hold no state of their own. The boolean switches are packed into single
 * bits of the product flag value through the inherited IsFlagSet, SetFlag and RemoveFlag helpers.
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
    /// Ties the class to ProductType.SetWithPrice, the same value the flat-view constructor stamps
    /// into ProductFlatView.Type.
    /// </summary>
    [ProductView(ProductType.SetWithPrice)]
    public class
        ProductsSetWithPrice
        : ProductSet, IProductVat, IProductPriceEditPermissionsInfo
    {
        #region Flags

        /// <summary>
        /// Bit 14 of the flag value: 1 &lt;&lt; 14 = 16384, which still fits in a short, whose
        /// maximum is 32767.
        /// </summary>
        private const short ConstantProductSetFlag = 1 << 14;

        /// <summary>
        /// Bit 15 is the sign bit of a short: 1 &lt;&lt; 15 = 32768 exceeds short.MaxValue, so the
        /// unchecked cast wraps it to -32768 (0x8000) instead of failing to compile.
        /// </summary>
        private const short PriceCalculatedFromElementsFlag = unchecked((short) (1 << 15));

        /// <summary>
        /// Bit 13: 1 &lt;&lt; 13 = 8192. The three masks are distinct single bits, so each switch
        /// has a bit of its own.
        /// </summary>
        private const short ShowElementsInReportsFlag = 1 << 13;

        #endregion Flags

        public ProductsSetWithPrice()
        {
            
        }

        /// <summary>
        /// The base constructor receives the view first, even when it is null; only a non-null view
        /// is then kept in the productFlatView field and retagged as SetWithPrice, so a null
        /// argument skips the type stamp.
        /// </summary>
        public ProductsSetWithPrice(ProductFlatView productFlatView)
            : base(productFlatView)
        {
            if (productFlatView != null)
            {
                this.productFlatView = productFlatView;
                this.ProductFlatView.Type = ProductType.SetWithPrice;
            }
        }
     #region ProductFlatVIew

        /// <summary>
        /// Informuje o klasyfikacji VAT produktu
        /// </summary>
        public int? VatRateId
        {
            get { return this.ProductFlatView.VatRateId; }
            // This setter pattern is shared by the flat-view properties below: the value is
            // written and OnPropertyChanged is raised only on a real change, so assigning the
            // current value again notifies no listeners.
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
                // String != compares contents, so assigning an equal string held in a different
                // instance counts as no change.
                if (this.ProductFlatView.PKWiU != value)
                {
                    this.ProductFlatView.PKWiU = value;
                    OnPropertyChanged("PKWiU");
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
                // A set has no additional units of measure here: each read returns a new empty
                // list, so items added to it are not kept anywhere.
                return new List<AdditionalUoM>();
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
        /// FkAccount is passed straight through to ProductFlatView.FkAccount with the same
        /// change-only notification; the text is not checked in any way.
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
        #endregion

        /// <summary>
        /// Both Relation attributes link dependent rows by ProductId; the second names SellingPrice
        /// as its target type, while the first leaves the target type unset.
        /// </summary>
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
            // Builds a new list on every read, holding the elements of Prices that are
            // SellingPrice instances in their original order. Adding to or removing from the
            // returned list does not change Prices, and an empty Prices gives an empty list.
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
            // Returns the first BasePrice in Prices order, or null when there is none, so any
            // later BasePrice entries are never returned here. LINQ's Where throws
            // ArgumentNullException if Prices itself is null, and the getters below behave the
            // same way.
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
            // This is the same first-match lookup over Prices, for PurchaseCurrencyPrice; it
            // returns null when none is present.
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
            // Unlike the price getters above, the currency-related parameters are looked up in
            // CurrencyPriceParameters rather than in Prices, again taking the first match or null.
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
            // ReverseCharge lives in ProductFlatView. The setter makes no range check, so any
            // short, not only the documented 0 to 2, is stored and announced.
            get
            {
                return ProductFlatView.ReverseCharge;
            }
            set
            {
                if (ProductFlatView.ReverseCharge != value)
                {
                    ProductFlatView.ReverseCharge = value;
                    OnPropertyChanged("ReverseCharge");
                }
            }
        }

        [DataMember]
        [Display(AutoGenerateField = false)]
        public bool IsConstant
        {
            // Reads bit 14 (mask 16384) through the inherited flag helper.
            get { return IsFlagSet(ConstantProductSetFlag); }
            set
            {
                // Comparing with the current getter value skips both the flag write and the
                // notification when nothing changes; for example, setting true twice raises only
                // one event.
                if (value != IsConstant)
                {
                    if (value)
                        SetFlag(ConstantProductSetFlag);
                    else
                        RemoveFlag(ConstantProductSetFlag);
                    
                    OnPropertyChanged("IsConstant");
                }
            }
        }

        [DataMember]
        [Display(AutoGenerateField = false)]
        public bool IsPriceCalculatedFromElements
        {
            // Reads bit 15; the mask handed to the helpers is the negative short -32768.
            get { return IsFlagSet(PriceCalculatedFromElementsFlag); }
            set
            {
                if (value != IsPriceCalculatedFromElements)
                {
                    if (value)
                        SetFlag(PriceCalculatedFromElementsFlag);
                    else
                        RemoveFlag(PriceCalculatedFromElementsFlag);

                    OnPropertyChanged("IsPriceCalculatedFromElements");
                }
            }
        }

        [DataMember]
        [Display(AutoGenerateField = false)]
        public bool ShowElementsInReports
        {
            // Reads bit 13 (mask 8192), a bit separate from the masks of the other two switches.
            get { return IsFlagSet(ShowElementsInReportsFlag); }
            set
            {
                if (value != ShowElementsInReports)
                {
                    if (value)
                        SetFlag(ShowElementsInReportsFlag);
                    else
                        RemoveFlag(ShowElementsInReportsFlag);

                    OnPropertyChanged("ShowElementsInReports");
                }
            }
        }
       

    }
}
