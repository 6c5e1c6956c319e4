using PrilaDex.Common.Interfaces;

namespace PrilaDex.Handel.BusinessLayer.Entities.Pricing.PriceLists
{
   /// <summary>
   /// Link entity joining one contractor to one price list by Id. Neither Id is checked against
   /// existing records, and duplicate pairs are not prevented here. It holds no reference to either
   /// object.
   /// </summary>
   public class PriceListContractorInfo : EntityBase
    {
        #region Fields


        private int id;

        /// <summary>
        /// Identyfikator rekordu kontrahenta, dla którego jest zdefiniowany cennik.
        /// </summary>
        private int contractorId;

        /// <summary>
        /// Identyfikator rekordu cennika zdefiniowanego dla kontrahenta.
        /// </summary>
        private int priceListId;


        #endregion Fields

        #region Properties

        /// <summary>
        /// Pobiera lub ustawia
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                if (this.id != value)
                {
                    this.id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator rekordu kontrahenta, dla którego jest zdefiniowany cennik.
        /// </summary>
        public int ContractorId
        {
            get { return contractorId; }

            set
            {
                // Only a different contractor Id raises PropertyChanged; setting the same one
                // again is silent.
                if (value != this.contractorId)
                {
                    this.contractorId = value;
                    OnPropertyChanged("ContractorId");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator rekordu cennika zdefiniowanego dla kontrahenta.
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

        #endregion Properties
    }
}
