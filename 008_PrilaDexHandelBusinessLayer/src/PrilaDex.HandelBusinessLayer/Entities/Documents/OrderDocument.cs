using System;
using System.Collections.Generic;
using System.Linq;

namespace PrilaDex.HandelBusinessLayer.Entities.Documents
{
    /// <summary>
    /// Zamówienie: nagłówek z grupą cen, kursem waluty i sumami pozycji (kompletów).
    /// </summary>
    public class OrderDocument : EntityBase
    {
        private double netto;
        private double vat;

        public int Id { get; set; }

        /// <summary>
        /// Grupa cen dokumentu; parzysta - ceny brutto, nieparzysta - ceny netto.
        /// </summary>
        public short PricesGroup { get; set; }

        public double CurrencyRate { get; set; } = 1;

        public IList<OrderPositionSet> Positions { get; } = new List<OrderPositionSet>();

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
        /// Przelicza sumy dokumentu z pozycji.
        /// </summary>
        public void UpdatePricesAndVat()
        {
            netto = Math.Round(Positions.Sum(p => p.Netto), 2, MidpointRounding.AwayFromZero);
            vat = Math.Round(Positions.Sum(p => p.Vat), 2, MidpointRounding.AwayFromZero);
            OnPropertyChanged("Netto");
            OnPropertyChanged("Vat");
            OnPropertyChanged("Brutto");
        }
    }
}
