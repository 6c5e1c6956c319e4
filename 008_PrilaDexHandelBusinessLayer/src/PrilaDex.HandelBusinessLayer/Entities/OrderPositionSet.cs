using System;
using System.Collections.Generic;
using System.Linq;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    /// <summary>
    /// Pozycja zamówienia z kompletem: jej cena i wartości wynikają z elementów kompletu.
    /// </summary>
    public class OrderPositionSet : EntityBase
    {
        private double quantity;
        private double price;
        private double netto;
        private double vat;

        public int Id { get; set; }

        public double Quantity
        {
            get { return quantity; }
            set
            {
                if (quantity != value)
                {
                    quantity = value;
                    OnPropertyChanged("Quantity");
                }
            }
        }

        public IList<OrderPositionSetElement> Elements { get; } = new List<OrderPositionSetElement>();

        public double Price
        {
            get { return price; }
        }

        public double Netto
        {
            get { return netto; }
        }

        public double Vat
        {
            get { return vat; }
        }

        public double Brutto
        {
            get { return Math.Round(netto + vat, 2, MidpointRounding.AwayFromZero); }
        }

        /// <summary>
        /// Wylicza pozycję kompletu z jego elementów: wartości są sumą wartości elementów, cena - wartością netto na jeden komplet.
        /// </summary>
        public void CalculateSetPosition()
        {
            netto = Math.Round(Elements.Sum(e => e.Netto), 2, MidpointRounding.AwayFromZero);
            vat = Math.Round(Elements.Sum(e => e.Vat), 2, MidpointRounding.AwayFromZero);
            price = quantity != 0.0 ? Math.Round(netto / quantity, 4, MidpointRounding.AwayFromZero) : 0.0;
            OnPropertyChanged("Price");
            OnPropertyChanged("Netto");
            OnPropertyChanged("Vat");
            OnPropertyChanged("Brutto");
        }

        /// <summary>
        /// Przelicza pozycję kompletu po zmianie ilości elementu.
        /// </summary>
        public void CalculatePositionInSet()
        {
            CalculateSetPosition();
        }
    }
}
