using PrilaDex.Common.Interfaces;

namespace PrilaDex.Handel.BusinessLayer.Entities.Pricing.PriceLists
{
   /// <summary>
   /// Link entity joining a contractor group to a price list by Id. Like PriceListContractorInfo,
   /// it holds no reference to either object and does not prevent duplicate pairs.
   /// </summary>
   public class PriceListContractorKindInfo : EntityBase
    {
        #region Fields


        private int id;

        /// <summary>
        /// Identyfikator rekordu grupy kontrahentów, dla której jest zdefiniowany cennik.
        /// </summary>
        private int contractorKindId;

        /// <summary>
        /// Identyfikator rekordu cennika zdefiniowanego dla grupy kontrahentów.
        /// </summary>
        private int priceListId;


        #endregion Fields

        #region Properties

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
        /// Pobiera lub ustawia identyfikator rekordu grupy kontrahentów, dla której jest zdefiniowany cennik.
        /// </summary>
        public int ContractorKindId
        {
            get { return contractorKindId; }

            set
            {
                // A changed group Id raises PropertyChanged; an equal one does not.
                if (value != this.contractorKindId)
                {
                    this.contractorKindId = value;
                    OnPropertyChanged("ContractorKindId");
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator rekordu cennika zdefiniowanego dla grupy kontrahentów.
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
