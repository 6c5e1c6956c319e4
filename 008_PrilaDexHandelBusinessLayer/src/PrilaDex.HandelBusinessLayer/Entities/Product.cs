/*
 * Base for product entities that keeps its fields in one ProductFlatView and exposes them as
 * properties raising PropertyChanged. A new product gets a fresh view whose type comes from the
 * ProductView attribute on its runtime class, while a product built around an existing view keeps
 * that view's type. Scalar setters write through to the view and notify only on a real change; the
 * price and currency parameter lists notify on every assignment. Flag is a bit field that the
 * protected helpers test, set and clear through its setter, so flag changes notify too.
 */
using System;
using System.Collections.Generic;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Entities.Products.Base;
using PrilaDex.HandelBusinessLayer.Enums;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    /// <summary>
    /// Produkt (artykuł, usługa, komplet). Dane produktu przechowuje <see cref="Products.ProductFlatView"/>,
    /// klasy pochodne udostępniają je jako właściwości z powiadamianiem o zmianie. Nowy produkt przyjmuje typ
    /// z atrybutu <see cref="ProductViewAttribute"/> swojej klasy.
    /// </summary>
    public abstract class Product : EntityBase
    {
        /// <summary>
        /// Protected, so derived classes can write to the view directly; such writes raise no
        /// PropertyChanged.
        /// </summary>
        protected ProductFlatView productFlatView;

        /// <summary>
        /// GetType() is the runtime class, so the attribute of the concrete product class is read,
        /// not the one on Product. The inheriting lookup also finds an attribute placed on an
        /// intermediate base class. Without any attribute, Type stays as the ProductFlatView
        /// constructor leaves it.
        /// </summary>
        protected Product()
        {
            productFlatView = new ProductFlatView();
            var productView = (ProductViewAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ProductViewAttribute));
            if (productView != null)
            {
                productFlatView.Type = productView.ProductType;
            }
        }

        /// <summary>
        /// The attribute is not consulted here, so a view loaded with one type keeps it whatever
        /// class wraps it; only a null argument gets a fresh view, and that view's Type is not set
        /// from the attribute.
        /// </summary>
        protected Product(ProductFlatView productFlatView)
        {
            this.productFlatView = productFlatView ?? new ProductFlatView();
        }

        /// <summary>
        /// Returns the same instance the properties use, so changes made through it show up in the
        /// properties but raise no PropertyChanged on the product.
        /// </summary>
        public ProductFlatView ProductFlatView
        {
            get { return productFlatView; }
        }

        /// <summary>
        /// Like the scalar properties below, the setter writes to ProductFlatView and raises
        /// PropertyChanged only when the new value differs, so assigning the current value again
        /// raises nothing.
        /// </summary>
        public int Id
        {
            get { return ProductFlatView.Id; }
            set
            {
                if (ProductFlatView.Id != value)
                {
                    ProductFlatView.Id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Bit field read by IsFlagSet and written by SetFlag and RemoveFlag, which go through this
        /// setter and so notify only when a bit actually changes.
        /// </summary>
        public short Flag
        {
            get { return ProductFlatView.Flag; }
            set
            {
                if (ProductFlatView.Flag != value)
                {
                    ProductFlatView.Flag = value;
                    OnPropertyChanged("Flag");
                }
            }
        }

        public bool IsActive
        {
            get { return ProductFlatView.IsActive; }
            set
            {
                if (ProductFlatView.IsActive != value)
                {
                    ProductFlatView.IsActive = value;
                    OnPropertyChanged("IsActive");
                }
            }
        }

        public short Tag
        {
            get { return ProductFlatView.Tag; }
            set
            {
                if (ProductFlatView.Tag != value)
                {
                    ProductFlatView.Tag = value;
                    OnPropertyChanged("Tag");
                }
            }
        }

        /// <summary>
        /// KindId and Kind are stored separately; setting one does not update the other.
        /// </summary>
        public int? KindId
        {
            get { return ProductFlatView.KindId; }
            set
            {
                if (ProductFlatView.KindId != value)
                {
                    ProductFlatView.KindId = value;
                    OnPropertyChanged("KindId");
                }
            }
        }

        public ProductKind Kind
        {
            get { return ProductFlatView.Kind; }
            set
            {
                if (ProductFlatView.Kind != value)
                {
                    ProductFlatView.Kind = value;
                    OnPropertyChanged("Kind");
                }
            }
        }

        public int? CatalogId
        {
            get { return ProductFlatView.CatalogId; }
            set
            {
                if (ProductFlatView.CatalogId != value)
                {
                    ProductFlatView.CatalogId = value;
                    OnPropertyChanged("CatalogId");
                }
            }
        }

        public short Info
        {
            get { return ProductFlatView.Info; }
            set
            {
                if (ProductFlatView.Info != value)
                {
                    ProductFlatView.Info = value;
                    OnPropertyChanged("Info");
                }
            }
        }

        /// <summary>
        /// String properties compare by content, so assigning an equal string raises no event, and
        /// null to null is no change.
        /// </summary>
        public string Shortcut
        {
            get { return ProductFlatView.Shortcut; }
            set
            {
                if (ProductFlatView.Shortcut != value)
                {
                    ProductFlatView.Shortcut = value;
                    OnPropertyChanged("Shortcut");
                }
            }
        }

        public string Name
        {
            get { return ProductFlatView.Name; }
            set
            {
                if (ProductFlatView.Name != value)
                {
                    ProductFlatView.Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public string Barcode
        {
            get { return ProductFlatView.Barcode; }
            set
            {
                if (ProductFlatView.Barcode != value)
                {
                    ProductFlatView.Barcode = value;
                    OnPropertyChanged("Barcode");
                }
            }
        }

        public int? FullNameId
        {
            get { return ProductFlatView.FullNameId; }
            set
            {
                if (ProductFlatView.FullNameId != value)
                {
                    ProductFlatView.FullNameId = value;
                    OnPropertyChanged("FullNameId");
                }
            }
        }

        public ProductSaleMethod SaleMethod
        {
            get { return ProductFlatView.SaleMethod; }
            set
            {
                if (ProductFlatView.SaleMethod != value)
                {
                    ProductFlatView.SaleMethod = value;
                    OnPropertyChanged("SaleMethod");
                }
            }
        }

        public short PriceRecalculationMethod
        {
            get { return ProductFlatView.PriceRecalculationMethod; }
            set
            {
                if (ProductFlatView.PriceRecalculationMethod != value)
                {
                    ProductFlatView.PriceRecalculationMethod = value;
                    OnPropertyChanged("PriceRecalculationMethod");
                }
            }
        }

        public string SupplyTemplate
        {
            get { return ProductFlatView.SupplyTemplate; }
            set
            {
                if (ProductFlatView.SupplyTemplate != value)
                {
                    ProductFlatView.SupplyTemplate = value;
                    OnPropertyChanged("SupplyTemplate");
                }
            }
        }

        public int? Super
        {
            get { return ProductFlatView.Super; }
            set
            {
                if (ProductFlatView.Super != value)
                {
                    ProductFlatView.Super = value;
                    OnPropertyChanged("Super");
                }
            }
        }

        public int? CreatedBy
        {
            get { return ProductFlatView.CreatedBy; }
            set
            {
                if (ProductFlatView.CreatedBy != value)
                {
                    ProductFlatView.CreatedBy = value;
                    OnPropertyChanged("CreatedBy");
                }
            }
        }

        /// <summary>
        /// Nullable values use lifted comparison: null to null is no change, while null to a date
        /// or a date to null raises the event.
        /// </summary>
        public DateTime? CreationDate
        {
            get { return ProductFlatView.CreationDate; }
            set
            {
                if (ProductFlatView.CreationDate != value)
                {
                    ProductFlatView.CreationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }

        public int? ModifiedBy
        {
            get { return ProductFlatView.ModifiedBy; }
            set
            {
                if (ProductFlatView.ModifiedBy != value)
                {
                    ProductFlatView.ModifiedBy = value;
                    OnPropertyChanged("ModifiedBy");
                }
            }
        }

        public DateTime? ModificationDate
        {
            get { return ProductFlatView.ModificationDate; }
            set
            {
                if (ProductFlatView.ModificationDate != value)
                {
                    ProductFlatView.ModificationDate = value;
                    OnPropertyChanged("ModificationDate");
                }
            }
        }

        public string JPK_V7
        {
            get { return ProductFlatView.JPK_V7; }
            set
            {
                if (ProductFlatView.JPK_V7 != value)
                {
                    ProductFlatView.JPK_V7 = value;
                    OnPropertyChanged("JPK_V7");
                }
            }
        }

        public string PCN
        {
            get { return ProductFlatView.PCN; }
            set
            {
                if (ProductFlatView.PCN != value)
                {
                    ProductFlatView.PCN = value;
                    OnPropertyChanged("PCN");
                }
            }
        }

        public string UnitOfMeassure
        {
            get { return ProductFlatView.UnitOfMeassure; }
            set
            {
                if (ProductFlatView.UnitOfMeassure != value)
                {
                    ProductFlatView.UnitOfMeassure = value;
                    OnPropertyChanged("UnitOfMeassure");
                }
            }
        }

        /// <summary>
        /// Wszystkie ceny produktu (sprzedaży, katalogowa, zakupu).
        /// </summary>
        public IList<Price> Prices
        {
            // The setter has no equality check, so it always raises PropertyChanged, even when the
            // same list is assigned again; adding or removing items in the list raises nothing
            // from the product.
            get { return ProductFlatView.Prices; }
            set
            {
                ProductFlatView.Prices = value;
                OnPropertyChanged("Prices");
            }
        }

        /// <summary>
        /// Parametry ceny walutowej (dodatkowe parametry, cło, akcyza).
        /// </summary>
        public IList<CurrencyPriceParameter> CurrencyPriceParameters
        {
            // Same as Prices: every assignment notifies, and edits inside the list do not.
            get { return ProductFlatView.CurrencyPriceParameters; }
            set
            {
                ProductFlatView.CurrencyPriceParameters = value;
                OnPropertyChanged("CurrencyPriceParameters");
            }
        }

        /// <summary>
        /// True only when all bits of flag are set. Example: Flag 4 (binary 100) with flag 6 (110)
        /// gives 4 &amp; 6 = 4, not 6, so false. A flag of 0 is always true.
        /// </summary>
        protected bool IsFlagSet(short flag)
        {
            return (Flag & flag) == flag;
        }

        /// <summary>
        /// The cast is needed because | on shorts yields an int. Example: Flag 4 with flag 2 gives
        /// 6; setting a bit already present leaves Flag equal, so no event is raised.
        /// </summary>
        protected void SetFlag(short flag)
        {
            Flag = (short)(Flag | flag);
        }

        /// <summary>
        /// Clears the given bits. Example: Flag 6 without flag 2 is 6 &amp; ~2 = 4; bits that are
        /// already clear leave Flag unchanged and raise nothing.
        /// </summary>
        protected void RemoveFlag(short flag)
        {
            Flag = (short)(Flag & ~flag);
        }
    }
}
