/*
 * Flat record of a product's data that Article and ProductSetWithoutPrice store and read through.
 * It holds mostly plain properties with a few rules of its own. Name drops trailing NUL
 * characters, Prices and CurrencyPriceParameters are never null, and the two additional units of
 * measure are renamed to fixed slot names when assigned. Typed price and parameter properties
 * search those two lists by runtime type and return the first match or null. BasePrice is cached
 * in a private field after its first successful lookup.
 */
using PrilaDex.Common.Interfaces.Attributes;
using PrilaDex.Handel.BusinessLayer;
using PrilaDex.HandelBusinessLayer.Entities.Inventories;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    /// <summary>
    /// Prezentacja informacji do edycji i zapisu towarów
    /// Informacje o artykule, nadzbiorze oraz liście nadzbiorów
    /// </summary>
    public class ProductFlatView
    {
        public int Id { get; set; }
        public short Flag { get; set; }
        public bool IsActive { get; set; }
        public bool Mpp { get; set; }
        public virtual ProductType Type { get; set; }

        public short Tag { get; set; }
        public int? KindId { get; set; }
        public ProductKind Kind { get; set; }
        public int? CatalogId { get; set; }
        public short Info { get; set; }
        public string Shortcut { get; set; }

        private string name = null;
        /// <summary>
        /// Only trailing '\0' characters are removed, so "ABC\0\0" is stored as "ABC", while "A\0B"
        /// keeps its inner character. Null stays null.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                //  Usuwanie znaków '\0' z końca nazwy artykułu
                name = value?.TrimEnd('\0');
            }
        }
        public string Barcode { get; set; }
        public int? FullNameId { get; set; }
        public ProductSaleMethod SaleMethod { get; set; }
        public short PriceRecalculationMethod { get; set; }
        public string SupplyTemplate { get; set; }
        public int? Super { get; set; }

        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        public virtual IList<InventoryState> InventoryStates { get; set; }

        IList<Price> prices = new List<Price>();
        /// <summary>
        /// Prices never holds null, because assigning null installs a new empty list, so the typed
        /// lookups below can filter it without a null check. A non-null list is stored by reference
        /// as given.
        /// </summary>
        public IList<Price> Prices
        {
            get { return prices; }
            set
            {
                if (value == null)
                {
                    prices = new List<Price>();
                }
                else
                {
                    prices = value;
                }
            }
        }

        IList<Entities.Prices.CurrencyPriceParameter> currencyPriceParameters = new List<Entities.Prices.CurrencyPriceParameter>();
        /// <summary>
        /// Same null rule as Prices: assigning null yields a new empty list, so the parameter
        /// lookups never see null.
        /// </summary>
        public IList<Entities.Prices.CurrencyPriceParameter> CurrencyPriceParameters
        {
            get { return currencyPriceParameters; }
            set
            {
                if (value == null)
                {
                    currencyPriceParameters = new List<Entities.Prices.CurrencyPriceParameter>();
                }
                else
                {
                    currencyPriceParameters = value;
                }
            }
        }



        public virtual int? VatRateId { get; set; }
        public virtual VatRate VatRate { get; set; }
        public string PKWiU { get; set; }
        public string PCN { get; set; }
        public string FkAccount { get; set; }
        public string AccountingParameterType { get; set; }
        public string FiscalName { get; set; }
        public string JPK_V7 { get; set; }

        public string UnitOfMeassure { get; set; }

        private AdditionalUoM additionalUoM1 = new AdditionalUoM() { Name = "Dodatkowa1" };
        private AdditionalUoM additionalUoM2 = new AdditionalUoM() { Name = "Dodatkowa2" };

        /// <summary>
        /// Rebuilt as a new two-item list on each read. Item edits reach this view's two objects;
        /// list edits are lost.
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
                // A null value would fail on the Name assignment. The name is forced so each slot
                // keeps its fixed label whatever object is assigned.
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
                additionalUoM2 = value;
                additionalUoM2.Name = "Dodatkowa2";
            }
        }
        public string UnitOfMeassureDef { get; set; }
        public double ConversionFactorUoMDef { get; set; }
        public ProductUnitOfMeasure DefaultUnitOfMeassure { get; set; }
        public double MinState { get; set; }
        public double MaxState { get; set; }
        public short Rounding { get; set; }
        public short IsPriceNegotiable { get; set; }



        public int AgriculturalPromotionFundId { get; set; }

        public double ConversionFactorKg { get; set; }
        public double ConversionFactorAUoMIntrastat { get; set; }
        public string AUoMIntrastat { get; set; }
        public short IntrastatConversionType { get; set; }
        public short ReverseCharge { get; set; }

        /// <summary>
        /// Przy ekspozycji towaru zwalnia z obowiązku doliczenia 50% VAT
        /// </summary>
        public bool ApplyVat50Deduction { get;  set; }

        /// <summary>
        /// Wszystkie ceny sprzeda¿y, czyli typu <see cref="Entities.Prices.SellingPrice"/>
        /// </summary>
        public virtual IList<SellingPrice> SellingPrices
        {
            get
            {
                // Filters on each read and returns a new list, so changes to the result do not
                // reach Prices.
                return Prices.Where(p => p is SellingPrice).Cast<SellingPrice>().ToList();
            }
        }

        /// <summary>
        /// Cena katalogowa
        /// </summary>
        public virtual BasePrice BasePrice
        {
            get
            {
                // ?? only skips the search when a base price was already found, so a null result
                // is searched again next time. Once found, the same object is returned even if
                // Prices is later replaced.
                return basePrice ?? (basePrice = Prices.Where(p => p is BasePrice).Cast<BasePrice>().FirstOrDefault());
            }
        }

        public virtual PurchaseCurrencyPrice PurchaseCurrencyPrice
        {
            get
            {
                // Uncached: the first price of that runtime type in the current list, or null.
                return Prices.Where(p => p is PurchaseCurrencyPrice).Cast<PurchaseCurrencyPrice>().FirstOrDefault();
            }
        }

        public virtual PurchasePlnPrice PurchasePlnPrice
        {
            get
            {
                return Prices.Where(p => p is PurchasePlnPrice).Cast<PurchasePlnPrice>().FirstOrDefault();
            }
        }

        public virtual AdditionalPriceParameter AdditionalPriceParameter
        {
            get
            {
                // The parameter lookups search CurrencyPriceParameters, which its setter keeps
                // non-null, and return the first match or null.
                return CurrencyPriceParameters.Where(p => p is AdditionalPriceParameter).Cast<AdditionalPriceParameter>().FirstOrDefault();
            }
        }
        
        /// <summary>
        /// Cło
        /// </summary>
        public virtual Duty Duty
        {
            get
            {
                return CurrencyPriceParameters.Where(p => p is Duty).Cast<Duty>().FirstOrDefault();
            }
        }

        /// <summary>
        /// Akcyza
        /// </summary>
        public virtual Excise Excise
        {
            get
            {
                return CurrencyPriceParameters.Where(p => p is Excise).Cast<Excise>().FirstOrDefault();
            }
        }

        /// <summary>
        /// Backing cache for BasePrice, written only by that getter.
        /// </summary>
        private BasePrice basePrice;
    }
}
