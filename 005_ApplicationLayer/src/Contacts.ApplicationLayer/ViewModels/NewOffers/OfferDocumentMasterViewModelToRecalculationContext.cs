/*
 * Adapts an offer document's master view model to the position recalculation context, so
 * recalculation code can read the document header and positions through the interface. Every
 * property forwards to the wrapped model, its ContractorData or its PositionsViewModel on each
 * access, and nothing is cached. As a result, reads follow the document's current state. Only the
 * price type and gross flag can be written back.
 */
using System;
using System.Collections.ObjectModel;
using PrilaDex.Handel.ApplicationLayer.Interfaces;

namespace Contacts.ApplicationLayer.ViewModels.NewOffers
{
    public class OfferDocumentMasterViewModelToRecalculationContext : IPositionRecalculationContext<OfferDocumentPositionViewModel>
    {
        /// <summary>
        /// The constructor does no null check, so a null model makes every property access throw.
        /// </summary>
        private OfferDocumentDetailsMasterViewModel masterViewModel;

        public OfferDocumentMasterViewModelToRecalculationContext(OfferDocumentDetailsMasterViewModel masterViewModel)
        {
            this.masterViewModel = masterViewModel;
        }

        public bool IsIncidentalContractor
        {
            get { return masterViewModel.ContractorData.IsIncidentalContractor; }
        }

        /// <summary>
        /// The delivery flag is taken from the contractor data's receiver flag.
        /// </summary>
        public bool IsIncidentalDelivery
        {
            get { return masterViewModel.ContractorData.IsIncidentalReceiver; }
        }

        public DateTime? IssueDate
        {
            get { return masterViewModel.IssueDate; }
        }

        public DateTime? SaleDate
        {
            get { return masterViewModel.SaleDate; }
        }

        public decimal? CurrencyRate
        {
            get { return masterViewModel.CurrencyRate; }
        }

        /// <summary>
        /// The setter writes through to the document header, so a price type chosen during
        /// recalculation becomes the document's own.
        /// </summary>
        public int? SellingPriceTypeId
        {
            get { return masterViewModel.SellingPriceTypeId; }
            set { masterViewModel.SellingPriceTypeId = value; }
        }

        public bool? IsGross
        {
            get { return masterViewModel.IsGross; }
            set { masterViewModel.IsGross = value; }
        }

        public int? ContractorId
        {
            get { return masterViewModel.ContractorData.ContractorId; }
        }

        public int? ReceiverId
        {
            get { return masterViewModel.ContractorData.ReceiverId; }
        }

        public int DepartmentId
        {
            get { return masterViewModel.DepartmentId; }
        }

        public bool IsCurrencyDocument
        {
            get { return masterViewModel.IsCurrencyDocument; }
        }

        public string Currency
        {
            get { return masterViewModel.Currency; }
        }

        /// <summary>
        /// Read through PositionsViewModel on each access, so it follows whichever collection that
        /// view model currently holds.
        /// </summary>
        public ObservableCollection<OfferDocumentPositionViewModel> Positions
        {
            get { return masterViewModel.PositionsViewModel.Positions; }
        }
    }
}
