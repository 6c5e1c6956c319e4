using System.Collections.Generic;
using PrilaDex.Common.Interfaces;

namespace PrilaDex.Handel.BusinessLayer.Entities.Pricing.PriceLists
{
   /// <summary>
   /// Ties a product category to a price list and carries the per-category prices. Unlike the
   /// contractor link classes, it has no Id property.
   /// </summary>
   public class PriceListProductKindInfo : EntityBase
    {
        #region Fields


        /// <summary>
        /// Identyfikator rekordu kategorii, dla którego jest zdefiniowany cennik.
        /// </summary>
        private int productKindId;

        /// <summary>
        /// Identyfikator rekordu cennika zdefiniowanego dla kategorii.
        /// </summary>
        private int priceListId;


        #endregion Fields

        #region Properties

        /// <summary>
        /// Pobiera lub ustawia identyfikator rekordu kategorni, dla którego jest zdefiniowany cennik.
        /// </summary>
        public int ProductKindId
        {
            get { return productKindId; }

            set
            {
                if (value != this.productKindId)
                {
                    this.productKindId = value;
                    OnPropertyChanged("ProductKindId");
                }
            }
        }


        /// <summary>
        /// Pobiera lub ustawia identyfikator rekordu cennika zdefiniowanego dla kategfori.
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
        /// Pobiera lub ustawia Ceny dla kategorii 
        /// </summary>
        List<PriceListProductKindPrice> prices = new List<PriceListProductKindPrice>();

        public virtual List<PriceListProductKindPrice> Prices
        {
            get { return prices; }

            set
            {
                // Only a new list reference raises PropertyChanged; editing items in Prices does
                // not. Starts as an empty list, but null may be assigned.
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
