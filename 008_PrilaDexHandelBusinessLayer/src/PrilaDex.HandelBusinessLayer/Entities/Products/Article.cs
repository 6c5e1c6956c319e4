/*
 * Represents a stock article as a change-notifying wrapper over a ProductFlatView. Almost every
 * property reads and writes the matching flat-view member, and raises PropertyChanged only when
 * the new value differs from the stored one. Typed price accessors pick entries out of Prices and
 * CurrencyPriceParameters by their runtime type. BasePrice caches its match and relays that
 * price's own change notifications as a change of BasePrice. The two additional units of measure
 * are held in fields of this class rather than in the flat view. The inventory-turnover switch is
 * one bit of the product's flag word, handled by the inherited flag helpers.
 */
using PrilaDex.Handel.BusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    public class Article : Product, IProductVat, IProductPriceEditPermissionsInfo, IAgriculturePromotionFundAble, IVat50DeductionAble
    {

        /// <summary>
        /// Article constructor
        /// </summary>
        public Article()
        {
            // Blank strings rather than nulls are written here, and they go through the setters,
            // so each Article setter among them raises PropertyChanged unless the flat view
            // already held an empty string.
            FkAccount = "";
            AccountingParameterType = "";
            PKWiU = "";
            PCN = "";
            // These two writes go to the AdditionalUoM objects held by this class, so they do not
            // touch the flat view's own AdditionalUoM1 and AdditionalUoM2.
            AdditionalUoM1.Symbol = "";
            AdditionalUoM2.Symbol = "";
            UnitOfMeassureDef = "";
        }
        /// <summary>
        /// Wraps an existing flat view and stamps its Type as Article, so the row is typed by the
        /// class that wraps it. A null argument is ignored, and the field keeps whatever the base
        /// constructor left in it.
        /// </summary>
        protected internal Article(ProductFlatView productFlatView)
        {
            if (productFlatView != null)
            {
                this.productFlatView = productFlatView;
                this.productFlatView.Type = ProductType.Article;
            }
        }

        /// <summary>
        /// Every wrapped property below follows this pattern: compare with != against the flat
        /// view, then write and notify only on a real change. Assigning the same value twice
        /// therefore raises PropertyChanged once.
        /// </summary>
        public int? VatRateId
        {
            get
            {
                return this.ProductFlatView.VatRateId;
            }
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
        /// VatRate and VatRateId are stored separately in the flat view, and neither setter updates
        /// the other, so nothing in this class keeps the two in step.
        /// </summary>
        public VatRate VatRate
        {
            get
            {
                return this.ProductFlatView.VatRate;
            }
            set
            {
                if (this.ProductFlatView.VatRate != value)
                {
                    this.ProductFlatView.VatRate = value;
                    OnPropertyChanged("VatRate");
                }
            }
        }

        public string PKWiU
        {
            get
            {
                return this.ProductFlatView.PKWiU;
            }
            set
            {
                if (this.ProductFlatView.PKWiU != value)
                {
                    this.ProductFlatView.PKWiU = value;
                    OnPropertyChanged("PKWiU");
                }
            }
        }

        public string FkAccount
        {
            get
            {
                return this.ProductFlatView.FkAccount;
            }
            set
            {
                if (this.ProductFlatView.FkAccount != value)
                {
                    this.ProductFlatView.FkAccount = value;
                    OnPropertyChanged("FkAccount");
                }
            }
        }

        public string AccountingParameterType
        {
            get
            {
                return this.ProductFlatView.AccountingParameterType;
            }
            set
            {
                if (this.ProductFlatView.AccountingParameterType != value)
                {
                    this.ProductFlatView.AccountingParameterType = value;
                    OnPropertyChanged("AccountingParameterType");
                }
            }
        }

        public string FiscalName
        {
            get
            {
                return this.ProductFlatView.FiscalName;
            }
            set
            {
                if (this.ProductFlatView.FiscalName != value)
                {
                    this.ProductFlatView.FiscalName = value;
                    OnPropertyChanged("FiscalName");
                }
            }
        }

        private AdditionalUoM additionalUoM1 = new AdditionalUoM() { Name = "Dodatkowa1" };
        private AdditionalUoM additionalUoM2 = new AdditionalUoM() { Name = "Dodatkowa2" };

        /// <summary>
        /// Builds a new two-item list on each read. The items are the live AdditionalUoM objects,
        /// so editing an item changes the article, while adding or removing list items changes
        /// nothing.
        /// </summary>
        public List<AdditionalUoM> AdditionalUoMs
        {
            get
            {
                return new List<AdditionalUoM>() { additionalUoM1, additionalUoM2 };
            }
        }
        public AdditionalUoM AdditionalUoM1
        {
            get
            {
                return additionalUoM1;
            }
            set
            {
                // The assigned object must not be null, because its Name is overwritten right
                // after. The fixed name keeps the slot label the same whatever object is passed
                // in. No PropertyChanged is raised here.
                additionalUoM1 = value;
                additionalUoM1.Name = "Dodatkowa1";
            }
        }
        public AdditionalUoM AdditionalUoM2
        {
            get
            {
                return additionalUoM2;
            }
            set
            {
                // Same rule as AdditionalUoM1: the value must be non-null, the name is forced to
                // the second-slot label, and no notification is raised.
                additionalUoM2 = value;
                additionalUoM2.Name = "Dodatkowa2";
            }
        }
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
        /// Doubles are compared exactly, so assigning 0.1 + 0.2 (0.30000000000000004) over a stored
        /// 0.3 counts as a change and notifies.
        /// </summary>
        public double ConversionFactorUoMDef
        {
            get
            {
                return this.ProductFlatView.ConversionFactorUoMDef;
            }
            set
            {
                if (this.ProductFlatView.ConversionFactorUoMDef != value)
                {
                    this.ProductFlatView.ConversionFactorUoMDef = value;
                    OnPropertyChanged("ConversionFactorUoMDef");
                }
            }
        }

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
        /// No check ties MinState to MaxState; each is stored as given, so a minimum above the
        /// maximum is accepted.
        /// </summary>
        public double MinState
        {
            get
            {
                return this.ProductFlatView.MinState;
            }
            set
            {
                if (this.ProductFlatView.MinState != value)
                {
                    this.ProductFlatView.MinState = value;
                    OnPropertyChanged("MinState");
                }
            }
        }

        public double MaxState
        {
            get
            {
                return this.ProductFlatView.MaxState;
            }
            set
            {
                if (this.ProductFlatView.MaxState != value)
                {
                    this.ProductFlatView.MaxState = value;
                    OnPropertyChanged("MaxState");
                }
            }
        }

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
        /// Stored as a short, not a bool, and passed through unchanged, so any short value is
        /// accepted.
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

        public double ConversionFactorKg
        {
            get
            {
                return this.ProductFlatView.ConversionFactorKg;
            }
            set
            {
                if (this.ProductFlatView.ConversionFactorKg != value)
                {
                    this.ProductFlatView.ConversionFactorKg = value;
                    OnPropertyChanged("ConversionFactorKg");
                }
            }
        }

        public double ConversionFactorAUoMIntrastat
        {
            get
            {
                return this.ProductFlatView.ConversionFactorAUoMIntrastat;
            }
            set
            {
                if (this.ProductFlatView.ConversionFactorAUoMIntrastat != value)
                {
                    this.ProductFlatView.ConversionFactorAUoMIntrastat = value;
                    OnPropertyChanged("ConversionFactorAUoMIntrastat");
                }
            }
        }

        public string AUoMIntrastat
        {
            get
            {
                return this.ProductFlatView.AUoMIntrastat;
            }
            set
            {
                if (this.ProductFlatView.AUoMIntrastat != value)
                {
                    this.ProductFlatView.AUoMIntrastat = value;
                    OnPropertyChanged("AUoMIntrastat");
                }
            }
        }

        public short IntrastatConversionType
        {
            get
            {
                return this.ProductFlatView.IntrastatConversionType;
            }
            set
            {
                if (this.ProductFlatView.IntrastatConversionType != value)
                {
                    this.ProductFlatView.IntrastatConversionType = value;
                    OnPropertyChanged("IntrastatConversionType");
                }
            }
        }

        public short ReverseCharge
        {
            get
            {
                return this.ProductFlatView.ReverseCharge;
            }
            set
            {
                if (this.ProductFlatView.ReverseCharge != value)
                {
                    this.ProductFlatView.ReverseCharge = value;
                    OnPropertyChanged("ReverseCharge");
                }
            }
        }

        /// <summary>
        /// Wszystkie ceny sprzeda¿y, czyli typu <see cref="Entities.Prices.SellingPrice"/>
        /// </summary>
        public virtual IList<Entities.Prices.SellingPrice> SellingPrices
        {
            // Filters Prices by runtime type on every read and returns a fresh list, so adding to
            // the result does not add a price to the article. An article with no selling prices
            // gets an empty list.
            get
            {
                return Prices.Where(p => p is Entities.Prices.SellingPrice).Cast<Entities.Prices.SellingPrice>().ToList();
            }
        }

        /// <summary>
        /// Cena katalogowa
        /// </summary>
        private Entities.Prices.BasePrice basePrice;
        public virtual Entities.Prices.BasePrice BasePrice
        {
            get
            {
                // The first non-null match is cached and subscribed to exactly once. A later
                // replacement or removal in Prices is not seen, because the cached object keeps
                // being returned. While no BasePrice exists, each read searches again, so one
                // added later is picked up on the next read.
                if (basePrice == null)
                {
                    basePrice = Prices.Where(p => p is Entities.Prices.BasePrice).Cast<Entities.Prices.BasePrice>().FirstOrDefault();
                    if (basePrice != null)
                        basePrice.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(basePrice_PropertyChanged);
                }
                return basePrice;
            }
        }
        /// <summary>
        /// Relays any change inside the cached base price as a change of the BasePrice property
        /// itself, so bindings to BasePrice refresh when its values change.
        /// </summary>
        private void basePrice_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged("BasePrice");
        }

        public virtual Entities.Prices.PurchaseCurrencyPrice PurchaseCurrencyPrice
        {
            get
            {
                // Returns the first matching price, or null when none exists. This lookup and the
                // PurchasePlnPrice one are not cached, so they reflect Prices at the time of the
                // read.
                return Prices.Where(p => p is Entities.Prices.PurchaseCurrencyPrice).Cast<Entities.Prices.PurchaseCurrencyPrice>().FirstOrDefault();
            }
        }

        public virtual Entities.Prices.PurchasePlnPrice PurchasePlnPrice
        {
            get
            {
                return Prices.Where(p => p is Entities.Prices.PurchasePlnPrice).Cast<Entities.Prices.PurchasePlnPrice>().FirstOrDefault();
            }
        }

        public virtual Entities.Prices.AdditionalPriceParameter AdditionalPriceParameter
        {
            get
            {
                // The parameter lookups search CurrencyPriceParameters instead of Prices, with the
                // same first-or-null result and no caching.
                return CurrencyPriceParameters.Where(p => p is Prices.AdditionalPriceParameter).Cast<Prices.AdditionalPriceParameter>().FirstOrDefault();
            }
        }

        public virtual Entities.Prices.Duty Duty
        {
            get
            {
                return CurrencyPriceParameters.Where(p => p is Prices.Duty).Cast<Prices.Duty>().FirstOrDefault();
            }
        }

        public virtual Entities.Prices.Excise Excise
        {
            get
            {
                return CurrencyPriceParameters.Where(p => p is Prices.Excise).Cast<Prices.Excise>().FirstOrDefault();
            }
        }

        public bool ApplyVat50Deduction
        {
            // Reads the protected field directly instead of the ProductFlatView property the other
            // members use, so the field must already be assigned.
            get { return productFlatView.ApplyVat50Deduction; }
            set
            {
                if (value != productFlatView.ApplyVat50Deduction)
                {
                    productFlatView.ApplyVat50Deduction = value;
                    OnPropertyChanged(nameof(ApplyVat50Deduction));
                }
            }
        }

        /// <summary>
        /// 4096 is 1 &lt;&lt; 12, a single bit of the short flag word.
        /// </summary>
        private const short SkipInInventoryTurnoverFlag = 4096;

        public bool SkipInventoryTurnover
        {
            get { return IsFlagSet(SkipInInventoryTurnoverFlag); }
            set
            {
                // Calls the flag helpers only when the requested state differs from the current
                // bit, matching the change check of the other setters.
                if (SkipInventoryTurnover != value)
                {
                    if (value)
                        SetFlag(SkipInInventoryTurnoverFlag);
                    else
                        RemoveFlag(SkipInInventoryTurnoverFlag);
                }
            }
        }
    }
}
