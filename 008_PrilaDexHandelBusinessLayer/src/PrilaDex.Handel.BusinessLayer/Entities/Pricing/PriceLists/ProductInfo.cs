using System.Collections.Generic;
using PrilaDex.Common.Interfaces;

namespace PrilaDex.Handel.BusinessLayer.Entities.Pricing.PriceLists
{
    /// <summary>
    /// Product entry in a price list, together with its prices. ProductName and ProductShortcut are
    /// separate fields and are not refreshed when ProductId changes, so they can disagree with it.
    /// </summary>
    public class PriceListProductInfo : EntityBase
    {
        #region Fields



        /// <summary>
        /// Identyfikator produktu, dla którego jest zdefiniowany cennik.
        /// </summary>
        private int productId;

        /// <summary>
        /// Identyfikator cennika, w którym zdefiniowany jest produkt.
        /// </summary>
        private int priceListId;

        private string productName;
        private string productShortcut;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Pobiera lub ustawia identyfikator produktu, dla którego jest zdefiniowany cennik.
        /// </summary>
        public int ProductId
        {
            get { return productId; }

            set
            {
                // Setting the same product Id again is silent.
                if (value != this.productId)
                {
                    this.productId = value;
                    OnPropertyChanged("ProductId");
                }
            }
        }


        /// <summary>
        /// Pobiera lub ustawia identyfikator cennika, w którym zdefiniowany jest produkt.
        /// </summary>
        public int PriceListId
        {
            get { return priceListId; }

            set
            {
                if (this.priceListId != value)
                {
                    this.priceListId = value;
                    OnPropertyChanged("PriceListId");
                }
            }
        }


        /// <summary>
        /// Pobiera lub ustawia nazwę produktu, dla którego jest zdefiniowany cennik.
        /// </summary>
        public string ProductName
        {
            get { return productName; }

            set
            {
                if (this.productName != value)
                {
                    this.productName = value;
                    OnPropertyChanged("ProductName");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia skrót produktu, dla którego jest zdefiniowany cennik.
        /// </summary>
        public string ProductShortcut
        {
            get { return productShortcut; }

            set
            {
                if (this.productShortcut != value)
                {
                    this.productShortcut = value;
                    OnPropertyChanged("ProductShortcut");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia Ceny dla produktu 
        /// </summary>
        private List<PriceListProductPrice> prices = new List<PriceListProductPrice>();
        public virtual List<PriceListProductPrice> Prices
        {
            get { return prices; }

            set
            {
                // Reference check only: a new list raises PropertyChanged, while changes inside
                // the list do not. After null is assigned, Prices returns null.
                if (this.prices != value)
                {
                    this.prices = value;
                    OnPropertyChanged("Prices");
                }
            }
        }


        #endregion Properties
    }
}
