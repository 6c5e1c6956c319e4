/*
 * Models one element of an order position set and keeps its quantity, price, discount, net, VAT
 * and gross values consistent as they are edited. Editing Discount, Quantity or Price recomputes
 * this element's own price, discount, net and VAT first, then calls the owning set and the owning
 * document to recalculate. While ReadOrderDocumentScope.Loading is set, those setters store the
 * raw value and only raise the notification. Holding Shift changes what an edit of Price or Netto
 * affects. Quantity and UserProductQuantity are linked through Converter by SetQuantity.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Windows.Input;
using PrilaDex.HandelBusinessLayer.Entities.Documents;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Entities.Reservations;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    /// <summary>
    /// Setters raise OnPropertyChanged only when the value really changes; Netto and Vat compare
    /// after rounding to 2 decimals, so assigning the same value does nothing.
    /// </summary>
    public class OrderPositionSetElement : EntityBase
    {
        private short _flag;

        private short _ordinal;

        private int? _buyerId;

        private Contractor _buyer;

        private Product _product;

        private double _discount;

        private DateTime? _issueDate;

        private double _quantityToBeSettled;

        private double _settlementAmount;

        private double _quantity;

        private short _pricesGroup;

        private string _currency;

        private double _price;

        private short _reverseCharge;

        private double _productBasePrice;

        private double _basePrice;

        private double _netto;

        private double _vat;

        private VatRate _vatRate;

        private double _countInPackage;

        private double _userProductQuantity;

        private int? _departmentId;

        private double _currencyPrice;

        private double _nettoInCurrency;

        private double _grossInCurrency;

        private string _person;

        private Reservation _reservation;

        private bool _makeReservation;

        /// <summary>
        /// Ratio between Quantity and UserProductQuantity, used by WhetherQuantityIsConvertible and
        /// SetQuantity. It starts at 1, and SetQuantity restores it to 1 if it is ever 0.
        /// </summary>
        private double Converter = 1;

        public int Id { get; set; }

        public int? OwnerSetId { get; set; }

        public virtual OrderPositionSet OwnerSet { get; set; }

        public short Flag
        {
            get => _flag;
            set
            {
                if (_flag != value)
                {
                    _flag = value;
                    OnPropertyChanged("Flag");
                }
            }
        }

        public int? DocumentId { get; set; }

        public virtual OrderDocument Document { get; set; }

        /// <summary>
        /// Built anew on every read from the current DocumentId and Id, so it reflects later
        /// changes to either of them; the base ids are fixed constants.
        /// </summary>
        public DocumentPositionIdentity DocumentIdentity => new DocumentPositionIdentity
        {
            DocumentId = DocumentId,
            DocumentBaseId = 28,
            PositionId = Id,
            PositionBaseId = 0
        };

        public short Ordinal
        {
            get => _ordinal;
            set
            {
                if (_ordinal != value)
                {
                    _ordinal = value;
                    OnPropertyChanged("Ordinal");
                }
            }
        }

        public int? BuyerId
        {
            get => _buyerId;
            set
            {
                if (_buyerId != value)
                {
                    _buyerId = value;
                    OnPropertyChanged("BuyerId");
                }
            }
        }

        [NotMapped]
        public virtual Contractor Buyer
        {
            get => _buyer;
            set
            {
                if (_buyer != value)
                {
                    _buyer = value;
                    OnPropertyChanged("Buyer");
                }
            }
        }

        public Product Product
        {
            get => _product;
            set
            {
                if (_product != value)
                {
                    _product = value;
                    // Assigning a product copies its reverse-charge setting through the
                    // ReverseCharge setter, which raises its own notification before Product's.
                    // The new value must be non-null and have a ProductFlatView, or this line
                    // throws.
                    ReverseCharge = _product.ProductFlatView.ReverseCharge;
                    OnPropertyChanged("Product");
                }
            }
        }

        [NotMapped]
        public double Discount
        {
            get => _discount;
            set
            {
                if (_discount != value)
                {
                    // While an order document is being read, the raw value is stored and announced
                    // without rounding or recomputing prices, so loaded values stay exactly as
                    // read.
                    if (ReadOrderDocumentScope.Loading)
                    {
                        _discount = value;
                        OnPropertyChanged("Discount");
                        return;
                    }
                    // Outside loading, the discount is kept to 2 decimals before any price is
                    // derived from it.
                    _discount = Math.Round(value, 2, MidpointRounding.AwayFromZero);
                    if (Product is IProductVat productVat)
                    {
                        _price = Math.Round((productVat.BasePrice.Value * (1 - _discount / 100)), MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // A product without VAT data has no base price to derive from, so the
                        // current price is only normalised to 4 decimals.
                        _price = Math.Round(_price, 4, MidpointRounding.AwayFromZero);
                    }

                    // Order matters here. This element's price, net and VAT are recomputed first,
                    // then the owning set recalculates, and the document is updated last.
                    CalculatePrices();
                    if (OwnerSet != null)
                    {
                        OwnerSet.CalculateSetPosition();
                    }
                    OnPropertyChanged("Discount");
                    if (Document != null)
                    {
                        Document.UpdatePricesAndVat();
                    }
                }
            }
        }

        public DateTime? IssueDate
        {
            get => _issueDate;
            set
            {
                if (_issueDate != value)
                {
                    _issueDate = value;
                    OnPropertyChanged("IssueDate");
                }
            }
        }

        [NotMapped]
        public double QuantityToBeSettled
        {
            get => _quantityToBeSettled;
            set
            {
                if (_quantityToBeSettled != value)
                {
                    _quantityToBeSettled = value;
                    OnPropertyChanged("QuantityToBeSettled");
                }
            }
        }

        [NotMapped]
        public double SettlementAmount
        {
            get => _settlementAmount;
            set
            {
                if (_settlementAmount != value)
                {
                    _settlementAmount = value;
                    OnPropertyChanged("SettlementAmount");
                }
            }
        }

        public double Quantity
        {
            get => _quantity;
            set
            {
                if (_quantity != value)
                {
                    // Same loading bypass as Discount: the quantity is stored as read, and nothing
                    // is recomputed.
                    if (ReadOrderDocumentScope.Loading)
                    {
                        _quantity = value;
                        OnPropertyChanged("Quantity");
                        return;
                    }
                    _quantity = value;
                    // Convertible means Quantity and UserProductQuantity already agree through
                    // Converter; if not, SetQuantity re-syncs them. With Converter 1, a
                    // UserProductQuantity of 3 and a new Quantity of 5 differ by 2 both ways, so
                    // both become 5.
                    if (!WhetherQuantityIsConvertible())
                    {
                        SetQuantity(_quantity, false);
                    }

                    // Inside a set with a non-zero quantity, CountInPackage is re-derived as this
                    // quantity per set unit, e.g. 6 / 2 = 3. A zero set quantity leaves it
                    // unchanged instead of dividing by zero.
                    if (OwnerSet != null && OwnerSet.Quantity != 0.0)
                    {
                        var countInPackage = Quantity / OwnerSet.Quantity;
                        if (countInPackage - CountInPackage != 0.0)
                        {
                            // Written to the field directly; its notification is raised together
                            // with the others below.
                            _countInPackage = countInPackage;
                        }
                    }

                    // Recomputes discount, price, net and VAT for the new quantity before the set
                    // and the document are told to recalculate.
                    CalculatePricesWithDiscount();
                    if (OwnerSet != null)
                    {
                        OwnerSet.CalculatePositionInSet();
                    }

                    OnPropertyChanged("CountInPackage");
                    OnPropertyChanged("Quantity");
                    OnPropertyChanged("UserProductQuantity");
                    if (Document != null)
                    {
                        Document.UpdatePricesAndVat();
                    }
                }
            }
        }

        public short PricesGroup
        {
            get => _pricesGroup;
            set
            {
                if (_pricesGroup != value)
                {
                    _pricesGroup = value;
                    OnPropertyChanged("PricesGroup");
                }
            }
        }

        public string Currency
        {
            get => _currency;
            set
            {
                if (_currency != value)
                {
                    _currency = value;
                    OnPropertyChanged("Currency");
                }
            }
        }

        public double Price
        {
            get => _price;
            set
            {
                if (_price != value)
                {
                    if (ReadOrderDocumentScope.Loading)
                    {
                        _price = value;
                        OnPropertyChanged("Price");
                        return;
                    }
                    // Price is kept to 4 decimals. Below, it may be written back into the
                    // product's price list as a new base price.
                    _price = Math.Round(value, 4, MidpointRounding.AwayFromZero);
                    // Looks up the product's prices for this position's price group; Product must
                    // be non-null here.
                    var list = (from p in Product.Prices
                                where p != null && p.PriceTypeId == PricesGroup
                                select p).ToList();
                    // With no match, the lookup falls back to the even group just below an odd
                    // one, e.g. group 3 looks up group 2; for an even group the search is repeated
                    // unchanged.
                    if (list == null || list.ToList().Count == 0)
                    {
                        list = (from p in Product.Prices
                                where p != null && p.PriceTypeId == PricesGroup - PricesGroup % 2
                                select p).ToList();
                    }

                    if (list != null && list.Count > 0)
                    {
                        // Prefers a PurchasePlnPrice entry, and otherwise takes the first price of
                        // the group.
                        var price = list.Where(p => p != null && p is PurchasePlnPrice).FirstOrDefault();
                        if (price == null)
                        {
                            price = list.Where(p => p != null && p is PurchasePlnPrice).FirstOrDefault();
                            if (price == null)
                            {
                                price = list.FirstOrDefault();
                            }
                        }

                        var product = Product as IProductVat;
                        // The base price is changed only for a price of kind 0, edited without
                        // Shift held, on a product with VAT data. Holding Shift changes this
                        // position's price alone.
                        if (price.PriceKind == 0 && Keyboard.Modifiers != ModifierKeys.Shift && product != null)
                        {
                            // A 100% discount would divide by zero below, so in that case the
                            // price is stored as the base price unchanged.
                            if (100 - _discount == 0.0)
                            {
                                product.BasePrice.Value = price.Value = Math.Round(_price, 4, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // Otherwise the discount is undone to get the base price: a price
                                // of 90 with a 10% discount gives 90 / 0.9 = 100.
                                product.BasePrice.Value = price.Value = Math.Round(_price / (1 - _discount / 100), 4, MidpointRounding.AwayFromZero);
                            }

                            // When the document's price group is even, the stored base price is
                            // further divided by 1 plus the VAT rate, e.g. 123 at 0.23 becomes
                            // 100. For a product with Id 0 the result is left unrounded.
                            if (Document != null && Document.PricesGroup % 2 == 0)
                            {
                                product.BasePrice.Value = price.Value = (Product.Id != 0)
                                    ? Math.Round(product.BasePrice.Value / (1 + product.VatRate.Value), 4, MidpointRounding.AwayFromZero)
                                    : (product.BasePrice.Value / (1 + product.VatRate.Value));
                            }
                        }
                    }

                    // Re-derives the discount from the new price against the product's current
                    // base price, then net and VAT from the price.
                    CalculateDiscount();
                    CalculateValue();
                    if (OwnerSet != null)
                    {
                        OwnerSet.CalculateSetPosition();
                    }
                    OnPropertyChanged("Price");
                    OnPropertyChanged("PriceBase");
                    OnPropertyChanged("PriceBasePLN");
                    if (Document != null)
                    {
                        Document.UpdatePricesAndVat();
                    }
                }
            }
        }

        public short ReverseCharge
        {
            get => _reverseCharge;
            set
            {
                if (_reverseCharge != value)
                {
                    _reverseCharge = value;
                    OnPropertyChanged("ReverseCharge");
                }
            }
        }

        public double ProductBasePrice
        {
            get => _productBasePrice;
            set
            {
                if (_productBasePrice != value)
                {
                    _productBasePrice = value;
                    OnPropertyChanged("ProductBasePrice");
                }
            }
        }

        public double BasePrice
        {
            get => _basePrice;
            set
            {
                if (_basePrice != value)
                {
                    _basePrice = value;
                    OnPropertyChanged("BasePrice");
                }
            }
        }

        public double Netto
        {
            get => _netto;
            set
            {
                // Rounded to 2 decimals before comparing, so a value that rounds to the current
                // net changes nothing.
                var num = Math.Round(value, 2, MidpointRounding.AwayFromZero);
                if (_netto != num)
                {
                    _netto = num;
                    // During loading only net and gross are announced; quantity and price are left
                    // as read.
                    if (ReadOrderDocumentScope.Loading)
                    {
                        OnPropertyChanged("Netto");
                        OnPropertyChanged("Brutto");
                        return;
                    }
                    // Without Shift, editing the net changes the quantity: a net of 50 at a price
                    // of 12.5 gives a UserProductQuantity of 4. Quantity itself and Vat are not
                    // recomputed here, and a zero price leaves the quantity alone.
                    if (Keyboard.Modifiers != ModifierKeys.Shift)
                    {
                        if ( _price != 0)
                        {
                            _userProductQuantity = Math.Round(Netto / Price, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (Quantity != 0.0)
                    {
                        // With Shift held and a non-zero Quantity, the net changes the price
                        // instead: 50 over a UserProductQuantity of 4 gives 12.5.
                        if (UserProductQuantity != 0.0)
                        {
                            _price = Netto / UserProductQuantity;
                        }

                        if (Keyboard.Modifiers != ModifierKeys.Shift)
                        {
                            _price = Math.Round(Price, 2, MidpointRounding.AwayFromZero);
                        }
                    }

                    // The fields above were written directly, so every affected value is announced
                    // here in one batch.
                    OnPropertyChanged("Price");
                    OnPropertyChanged("UserProductQuantity");
                    OnPropertyChanged("Netto");
                    OnPropertyChanged("Brutto");
                }
            }
        }

        /// <summary>
        /// Computed from Netto and Vat and excluded from the data mapping by NotMapped.
        /// </summary>
        [NotMapped]
        public double Brutto
        {
            // Gross is not stored; it is the sum of net and VAT, rounded to 2 decimals.
            get => Math.Round(_netto + _vat, 2, MidpointRounding.AwayFromZero);
            set
            {
                // Setting gross keeps the current VAT and moves the difference into Netto, with
                // all of Netto's side effects: net 100, VAT 23 and gross set to 130 give net 107.
                if (value != _netto + _vat)
                {
                    Netto = value - _vat;
                }
            }
        }

        public double Vat
        {
            get => _vat;
            set
            {
                // Rounded to 2 decimals before comparing, as Netto is.
                var num = Math.Round(value, 2, MidpointRounding.AwayFromZero);
                if (_vat != num)
                {
                    _vat = num;
                    OnPropertyChanged("Vat");
                }
            }
        }

        public VatRate VatRate
        {
            get => _vatRate;
            set
            {
                if (_vatRate != value)
                {
                    _vatRate = value;
                    OnPropertyChanged("VatRate");
                }
            }
        }

        public double CountInPackage
        {
            get => _countInPackage;
            set
            {
                if (_countInPackage != value)
                {
                    _countInPackage = value;
                    OnPropertyChanged("CountInPackage");
                }
            }
        }

        public double UserProductQuantity
        {
            get => _userProductQuantity;
            set
            {
                if (_userProductQuantity != value)
                {
                    _userProductQuantity = value;
                    OnPropertyChanged("UserProductQuantity");
                }
            }
        }

        public int? DepartmentId
        {
            get => _departmentId;
            set
            {
                if (_departmentId != value)
                {
                    _departmentId = value;
                    OnPropertyChanged("DepartmentId");
                }
            }
        }

        public double CurrencyPrice
        {
            get => _currencyPrice;
            set
            {
                if (_currencyPrice != value)
                {
                    _currencyPrice = value;
                    OnPropertyChanged("CurrencyPrice");
                }
            }
        }

        public double NettoInCurrency
        {
            get => _nettoInCurrency;
            set
            {
                if (_nettoInCurrency != value)
                {
                    _nettoInCurrency = value;
                    OnPropertyChanged("NettoInCurrency");
                }
            }
        }

        public double GrossInCurrency
        {
            get => _grossInCurrency;
            set
            {
                if (_grossInCurrency != value)
                {
                    _grossInCurrency = value;
                    OnPropertyChanged("GrossInCurrency");
                }
            }
        }

        [NotMapped]
        public string Person
        {
            get => _person;
            set
            {
                if (_person != value)
                {
                    _person = value;
                    OnPropertyChanged("Person");
                }
            }
        }

        public Reservation Reservation
        {
            get => _reservation;
            set
            {
                if (_reservation != value)
                {
                    _reservation = value;
                    OnPropertyChanged("Reservation");
                }
            }
        }

        public bool MakeReservation
        {
            get => _makeReservation;
            set
            {
                if (_makeReservation != value)
                {
                    _makeReservation = value;
                    OnPropertyChanged("MakeReservation");
                }
            }
        }

        /// <summary>
        /// Derives the price from the product's base price and the discount, then net and VAT
        /// through CalculateValue. A product without VAT data keeps its current price.
        /// </summary>
        private void CalculatePrices()
        {
            if (Product is IProductVat productVat)
            {
                if (_discount != 0.0)
                {
                    // The discount is re-derived from the rounded price, so it can drift: a base
                    // of 19.99 at 15% gives a price of 16.99, and (1 - 16.99 / 19.99) * 100 rounds
                    // to a discount of 15.01.
                    _price = Math.Round((productVat.BasePrice.Value * (1 - _discount / 100)), 2, MidpointRounding.AwayFromZero);
                    // A zero base price skips this division and keeps the entered discount.
                    if (productVat.BasePrice.Value != 0.0)
                    {
                        _discount = Math.Round((1 - _price / productVat.BasePrice.Value) * 100, 2, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    _price = productVat.BasePrice.Value;
                }
            }
            
            CalculateValue();
            OnPropertyChanged("Discount");
            OnPropertyChanged("Price");
        }

        /// <summary>
        /// Net is price times UserProductQuantity, not Quantity, rounded to 2 decimals, e.g. 12.5 ×
        /// 4 = 50; VAT and the currency values follow through CalculateVat.
        /// </summary>
        public void CalculateValue()
        {
            _netto = Math.Round(_price * _userProductQuantity, 2, MidpointRounding.AwayFromZero);
            CalculateVat();
            OnPropertyChanged("Netto");
            OnPropertyChanged("Brutto");
        }

        private void CalculateVat()
        {
            // The rate comes from the product; a product without VAT data gets rate 0 and so zero
            // VAT.
            var num = (Product is IProductVat productVat) ? productVat.VatRate.Value : 0;
            // For an even document price group, VAT is extracted from Brutto as rate / (1 + rate).
            // Otherwise it is added on top of net, e.g. 100 at 0.23 gives 23.
            if (Document != null && Document.PricesGroup % 2 == 0)
            {
                _vat = Math.Round(Brutto * num / (1 + num), 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                _vat = Math.Round(_netto * num, 2, MidpointRounding.AwayFromZero);
            }

            // Currency values are net and gross multiplied by the document's CurrencyRate; without
            // a document they keep their previous values.
            if (Document != null)
            {
                _nettoInCurrency = _netto * Document.CurrencyRate;
                _grossInCurrency = Brutto * Document.CurrencyRate;
            }
            OnPropertyChanged("NettoInCurrency");
            OnPropertyChanged("Vat");
        }

        /// <summary>
        /// Resets the discount and re-derives it from price against base price: 80 against 100
        /// gives 20. Price group 56, a product without VAT data and a zero base price all end with
        /// a discount of 0.
        /// </summary>
        public void CalculateDiscount()
        {
            _discount = 0;
            if (PricesGroup == 56)
            {
                return;
            }

            if (Product is IProductVat productVat)
			{
				if (productVat.BasePrice.Value != 0.0)
				{
					_discount = Math.Round((1 - _price / productVat.BasePrice.Value) * 100, 2, MidpointRounding.AwayFromZero);
				}
			}

            OnPropertyChanged("Discount");
        }

        /// <summary>
        /// Chooses how a quantity change affects prices. In price group 255, or with flag bit
        /// 0x4000 set, the discount is kept; otherwise it is cleared and the price goes back to the
        /// base price.
        /// </summary>
        private void CalculatePricesWithDiscount()
        {
            if (_pricesGroup == 255 || (Flag & 0x4000) != 0)
            {
                // The price is re-derived only when the base price is 0 or the stored discount no
                // longer matches the one implied by price and base at 4 decimals. Otherwise only
                // net and VAT are recomputed at the current price.
                if (Product is IProductVat productVat
                    && (productVat.BasePrice.Value == 0.0
                    || _discount - Math.Round((1 - _price / productVat.BasePrice.Value) * 100, 4, MidpointRounding.AwayFromZero) != 0.0))
                {
                    CalculatePrices();
                }
                else
				{
                    CalculateValue();
                }
            }
            else
            {
                // With the discount cleared, CalculatePrices sets the price to the base price for
                // a product with VAT data.
                _discount = 0;
                CalculatePrices();
                CalculateValue();
            }

            OnPropertyChanged("Discount");
        }

        /// <summary>
        /// Returns whether the two quantities already agree through Converter at 4 decimals, in
        /// either direction. A zero Converter counts as not convertible.
        /// </summary>
        private bool WhetherQuantityIsConvertible()
        {
            if (Converter == 0.0)
            {
                return false;
            }

            return Math.Round(_userProductQuantity * Converter - _quantity, 4, MidpointRounding.AwayFromZero) == 0.0 ||
                   Math.Round(_quantity / Converter - _userProductQuantity, 4, MidpointRounding.AwayFromZero) == 0.0;
        }

        /// <summary>
        /// Sets both quantities from q rounded to 4 decimals, then re-derives one of them through
        /// Converter. With ewid the user quantity becomes q / Converter; otherwise Quantity becomes
        /// q × Converter. With Converter 1, q = 2.34567 leaves both at 2.3457.
        /// </summary>
        internal void SetQuantity(double q, bool ewid)
        {
            // UserProductQuantity is set through its property, so that change is announced; the
            // later field writes are not.
            _quantity = (UserProductQuantity = Math.Round(q, 4, MidpointRounding.AwayFromZero));
            if (Converter == 0.0)
            {
                // Restoring Converter to 1 keeps the division and multiplication below finite.
                Converter = 1;
            }

            if (ewid)
            {
                _userProductQuantity = Math.Round(UserProductQuantity / Converter, 4, MidpointRounding.AwayFromZero);
                return;
            }

            _quantity = Math.Round(UserProductQuantity * Converter, 4, MidpointRounding.AwayFromZero);
        }
    }
}
