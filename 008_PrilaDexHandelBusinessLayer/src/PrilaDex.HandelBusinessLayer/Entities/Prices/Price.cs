using PrilaDex.HandelBusinessLayer.Enums;

namespace PrilaDex.HandelBusinessLayer.Entities.Prices
{
    /// <summary>
    /// Cena produktu danego typu (<see cref="PriceTypeId"/>: typy sprzedaży, 6 - zakupu PLN, 7 - zakupu walutowa, 8 - katalogowa).
    /// </summary>
    public abstract class Price : EntityBase
    {
        private double value;

        public int Id { get; set; }

        public short PriceTypeId { get; set; }

        public Product Product { get; set; }

        public PriceKind PriceKind { get; set; }

        public double Value
        {
            get { return value; }
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    OnPropertyChanged("Value");
                }
            }
        }
    }

    /// <summary>
    /// Cena sprzedaży wg typu ceny.
    /// </summary>
    public class SellingPrice : Price
    {
        public PriceParameterKind ParameterKind { get; set; }

        /// <summary>
        /// Czy cena podąża za ceną katalogową.
        /// </summary>
        public bool IsFollowBasePrice { get; set; }

        public SellingPriceType SellingPriceType { get; set; }
    }

    /// <summary>
    /// Cena katalogowa.
    /// </summary>
    public class BasePrice : Price
    {
    }

    /// <summary>
    /// Cena zakupu w PLN.
    /// </summary>
    public class PurchasePlnPrice : Price
    {
    }

    /// <summary>
    /// Cena zakupu w walucie.
    /// </summary>
    public class PurchaseCurrencyPrice : Price
    {
    }

    /// <summary>
    /// Typ ceny sprzedaży.
    /// </summary>
    public class SellingPriceType
    {
        public int Id { get; set; }

        public PriceKind Kind { get; set; }
    }
}
