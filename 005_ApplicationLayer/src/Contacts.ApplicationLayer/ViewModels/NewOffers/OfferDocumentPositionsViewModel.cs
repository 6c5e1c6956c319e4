/*
 * Offer document positions are managed here: rows are built from the loaded DTO, given the
 * injected services, recalculated one by one or in a background batch, and given line discounts,
 * removal and edit permissions. Each position raises PostionRecalculated, and the handler
 * refreshes the master's VAT header and the edit flags. During a batch the
 * allPositionsRecalculation flag suppresses that work, and a continuation recalculates the header
 * once at the end. The master view model is cast to OfferDocumentDetailsMasterViewModel for header
 * recalculation and permission checks, and its IsReadOnly and DocumentAllowEditPositions changes
 * drive the remove command and the unit and VAT edit flags.
 */
using Contacts.BusinessLayer.DTOs.NewOffer;
using Contacts.Interfaces.Consts;
using DevExpress.XtraPrinting;
using Prism.Commands;
using Prism.Events;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Wpf.ItemListBox;
using PrilaDex.Common.Wpf.Security;
using PrilaDex.Common.Wpf.Validation.ErrorInformation;
using PrilaDex.Common.Wpf.ViewModel;
using PrilaDex.Handel.ApplicationLayer.EventAggregatorArgs;
using PrilaDex.Handel.ApplicationLayer.Interfaces;
using PrilaDex.Handel.ApplicationLayer.ViewModels;
using PrilaDex.Handel.ApplicationLayer.ViewModels.Documents;
using PrilaDex.Handel.BusinessLayer;
using PrilaDex.Handel.BusinessLayer.Enums;
using PrilaDex.Handel.Core.Interfaces.Repositories.Products;
using PrilaDex.Handel.Interfaces;
using PrilaDex.Handel.Interfaces.DBO.Clasifications;
using PrilaDex.Handel.Interfaces.DBO.Documents;
using PrilaDex.Handel.Interfaces.DictionaryLists.Settings;
using PrilaDex.Handel.Interfaces.DTO.Dictionaries.Discounts;
using PrilaDex.Handel.Interfaces.DTO.Positions;
using PrilaDex.Handel.Interfaces.TalsazoInterop;
using PrilaDex.Handel.Interfaces.PrintingAction;
using PrilaDex.Handel.Interfaces.Repositories.Clasifications;
using PrilaDex.Handel.Interfaces.Repositories.FormPrinting;
using PrilaDex.Handel.Interfaces.Repositories.Products;
using PrilaDex.Handel.Interfaces.Repositories.WorkParameters;
using PrilaDex.Handel.Interfaces.Services;
using PrilaDex.Handel.Interfaces.Services.Documents;
using PrilaDex.Handel.Interfaces.ViewModels.Clasifications;
using PrilaDex.Handel.Interfaces.ViewModels.DictionariesLists.Discounts;
using PrilaDex.Handel.Interfaces.ViewModels.Documents;
using PrilaDex.Handel.Interfaces.ViewModels.Products;
using Sage.Utils.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Unity;
using MessageBox = System.Windows.MessageBox;

namespace Contacts.ApplicationLayer.ViewModels.NewOffers
{
    public class OfferDocumentPositionsViewModel : DocumentPositionsViewModel<IOfferDocumentDTO, OfferDocumentPositionViewModel>
    {
        /// <summary>
        /// Set only while a background batch is running, so that each row's recalculated event
        /// skips the per-row VAT header refresh and the edit flag refresh.
        /// </summary>
        private bool allPositionsRecalculation;

        /// <summary>
        /// Unity fills these properties by property injection. InitializePosition copies them onto
        /// every position view model, so a position only gets them after it has been initialized.
        /// </summary>
        [Dependency]
        public ITalsazoDocumentCalculator TalsazoDocumentCalculator { get; set; }

        [Dependency]
        public IDocumentRelatedDataInfoService RelatedDataInfoService { get; set; }

        [Dependency]
        public IWorkParametersRepository WorkParametersRepository { get; set; }

        [Dependency]
        public PrilaDex.Handel.Interfaces.Metadata.Services.IDiscountService DiscountService { get; set; }

        [Dependency]
        public IVatRatesRepository VatRatesRepository { get; set; }

        /// <summary>
        /// Keeps the master only when OnInitialize gets an OfferDocumentDetailsMasterViewModel.
        /// Otherwise it is null and the remove command stays disabled.
        /// </summary>
        private OfferDocumentDetailsMasterViewModel OfferMasterViewModel { get; set; }

        /// <summary>
        /// Validation rule for the Positions property: it reports one error only when the document
        /// is issued or about to be issued and has no positions. Any other property name, or a
        /// draft document, gives an empty list.
        /// </summary>
        private List<ValidationErrorInfo> PositionsListEmptyPolicy(ViewModelBase viewModel, string propertyName)
        {
            List<ValidationErrorInfo> validationResult = new List<ValidationErrorInfo>();

            if (propertyName == nameof(Positions))
            {
                if (MasterViewModel.IsIssued || MasterViewModel.IsGoingIssue)
                {
                    if (Positions.Count <= 0)
                    {
                        validationResult.Add(new ValidationErrorInfo()
                        {
                            Message = "Brak pozycji towarowych w dokumencie",
                            PropertyName = nameof(Positions),
                            Severity = ErrorSeverity.Error
                        });
                    }
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Full price and discount negotiation rights allow discounts outright. Rights limited to
        /// selected contractors defer to the current contractor's CanNegotiatePrice flag, which
        /// counts as allowed when there is no contractor data. With neither right, discounts are
        /// denied.
        /// </summary>
        public bool CanSetDiscount
        {
            get
            {
                if (!this.DocumentPositionPermissionsProvider.CanNegotiatePricesAndDiscounts)
                {
                    if (this.DocumentPositionPermissionsProvider.CanNegotiatePricesForSelectedContractors)
                    {
                        return this.MasterViewModel.ContractorData?.CurrentContractorInfo?.CanNegotiatePrice ?? true;
                    }

                    return false;
                }

                return true;
            }
        }

        public override Guid? PositionsAdditionalFieldsClasificationGuid => Consts.OfferAdditionalPositionFieldsClasificationGuid;

        /// <summary>
        /// Builds the whole collection first and assigns Positions once, so the view gets one
        /// collection replacement rather than one add per row.
        /// </summary>
        protected override void OnLoadData(IOfferDocumentDTO dto)
        {
            base.OnLoadData(dto);

            if (dto.Positions != null)
            {
                ObservableCollection<OfferDocumentPositionViewModel> positions = new ObservableCollection<OfferDocumentPositionViewModel>();
                foreach (var d in dto.Positions)
                {
                    // Each row is initialized, which injects services and subscribes the
                    // recalculated handler, before its dynamic additional fields are applied and
                    // it is added.
                    var newPosition = new OfferDocumentPositionViewModel(dto, d);
                    this.InitializePosition(newPosition);
                    this.AssignAdditionalValuesToPosition(d.DynamicFields, newPosition);

                    positions.Add(newPosition);
                }

                this.Positions = positions;
            }
            else
            {
                // A DTO without positions still yields an empty, non-null collection, which the
                // rest of the class iterates without null checks.
                this.Positions = new ObservableCollection<OfferDocumentPositionViewModel>();
            }
        }

        /// <summary>
        /// When a product is saved from a linked client, every position that references it by
        /// ProductId takes the new name, unit, VAT rate and reverse charge flag, and its selling
        /// price type is reset to the document's.
        /// </summary>
        protected override void OnProductSavedByLinkClient(DocumentProductInfoDBO productDto)
        {
            foreach (OfferDocumentPositionViewModel position in Positions.Where(x => x.ProductId.HasValue && x.ProductId.Value == productDto.Id))
            {
                position.ProductDescription = productDto.Name;
                position.UnitOfMeasurement = productDto.DefaultUoM;
                position.VatRateId = productDto.VatRateId;
                position.IsReverseCharge = productDto.IsReverseCharge;
                position.PositionSellingPriceTypeId = position.DocumentSellingPriceTypeId;

                // Passes false for the row-recalculated notification and for conversion factor
                // recalculation, so the header is not refreshed per row here.
                position.RecalculateRow(withRaisePostionRecalculated: false, recalculateConversionFactor: false, currencyUpToDate: true);
            }
        }

        /// <summary>
        /// Services are assigned before RecalculateConversionFactor and the base initialization, so
        /// both run with the position's repositories already set.
        /// </summary>
        public override void InitializePosition(OfferDocumentPositionViewModel positionViewModel)
        {
            positionViewModel.TalsazoDocumentCalculator = this.TalsazoDocumentCalculator;
            positionViewModel.UoMRepository = this.UoMRepository;
            positionViewModel.RelatedDataInfoService = this.RelatedDataInfoService;
            positionViewModel.WorkParametersRepository = this.WorkParametersRepository;
            positionViewModel.DocumentPositionPermissionsProvider = this.DocumentPositionPermissionsProvider;
            positionViewModel.DiscountService = this.DiscountService;
            positionViewModel.VatRatesRepository = this.VatRatesRepository;

            positionViewModel.RecalculateConversionFactor();
            base.InitializePosition(positionViewModel);

            // The edit flag refresh below walks every position in the master's positions list, not
            // just the new one.
            positionViewModel.PostionRecalculated += PositionViewModel_PostionRecalculated;
            SetEditUnitsOfMeasurements();
            SetEditVatRate();
        }

        /// <summary>
        /// Handles a single row's recalculation: updates the master's VAT summary and re-evaluates
        /// which rows may edit unit and VAT rate. It does nothing during a batch.
        /// </summary>
        private void PositionViewModel_PostionRecalculated()
        {
            if (!allPositionsRecalculation)
            {
                (this.MasterViewModel as OfferDocumentDetailsMasterViewModel).RecalculateVatHeaderInfo();
                SetEditUnitsOfMeasurements();
                SetEditVatRate();
            }
        }

        /// <summary>
        /// With the edit-VAT right every row is editable. Without it, rows linked to a product
        /// (ProductId &gt; 0) are locked. A null ProductId compares as false, so free-text rows
        /// stay editable.
        /// </summary>
        private void SetEditVatRate()
        {
            bool isRights = (MasterViewModel as OfferDocumentDetailsMasterViewModel).GetEditVatRateRights();

            foreach (var d in (MasterViewModel as OfferDocumentDetailsMasterViewModel).PositionsViewModel.Positions)
            {
                if (isRights)
                {
                    d.CanEditVatRate = true;
                }
                else
                {
                    if (d is not null)
                    {
                        if (d.ProductId > 0)
                        {
                            d.CanEditVatRate = false;
                        }
                        else
                        {
                            d.CanEditVatRate = true;
                        }
                    }
                    else
                    {
                        d.CanEditVatRate = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as SetEditVatRate, applied to the unit of measurement: the right unlocks all
        /// rows, otherwise only rows without a positive ProductId stay editable.
        /// </summary>
        private void SetEditUnitsOfMeasurements()
        {
            bool isRights = (MasterViewModel as OfferDocumentDetailsMasterViewModel).GetEditUnitsOfMeasurementsRights();

            foreach (var d in (MasterViewModel as OfferDocumentDetailsMasterViewModel).PositionsViewModel.Positions)
            {
                if (isRights)
                {
                    d.CanEditUnitOfMeasurement = true;
                }
                else
                {
                    if (d is not null)
                    {
                        if (d.ProductId > 0)
                        {
                            d.CanEditUnitOfMeasurement = false;
                        }
                        else
                        {
                            d.CanEditUnitOfMeasurement = true;
                        }
                    }
                    else
                    {
                        d.CanEditUnitOfMeasurement = true;
                    }
                }
            }
        }

        protected override void RecalculateVatHeaderInfo()
        {
            (this.MasterViewModel as OfferDocumentDetailsMasterViewModel).RecalculateVatHeaderInfo();
        }

        protected override OfferDocumentPositionViewModel CreatePositionViewModel()
        {
            return new OfferDocumentPositionViewModel();
        }

        /// <summary>
        /// Recalculates positions on a task, optionally only those that match condition. The
        /// progress indicator is switched on before the task is created. If both flags are true,
        /// ContractorChanged overrides Brutto2Netto because it is assigned second.
        /// </summary>
        public void FireRecalculatePositionsTask(IProgressIndicator progressIndicator, Func<OfferDocumentPositionViewModel, bool> condition = null, bool brutto2netto = false, bool contractorChanged = false)
        {
            progressIndicator.InProgress = true;

            var task = new Task(() =>
            {
                try
                {
                    this.allPositionsRecalculation = true;

                    IList<OfferDocumentPositionViewModel> positions = this.Positions;

                    if (condition != null)
                    {
                        // Materialized to a list so that count reflects the filtered subset, e.g.
                        // 3 of 10 rows gives "1 / 3", "2 / 3", "3 / 3".
                        positions = positions.Where(condition).ToList();
                    }

                    int i = 0;
                    int count = positions.Count;

                    foreach (var p in positions)
                    {
                        progressIndicator.ProgressStatus = $"Przeliczanie pozycji  : {++i} / {count}";

                        if (brutto2netto)
                        {
                            p.Calculation = RecalculateVariant.Brutto2Netto;
                        }

                        if (contractorChanged)
                        {
                            p.Calculation = RecalculateVariant.ContractorChanged;
                        }
                        p.RecalculateRow(false, false, true);

                        // Resets the variant after each row so that a later single-row
                        // recalculation does not reuse the batch mode.
                        p.Calculation = RecalculateVariant.None;
                    }
                }
                catch
                {
                    progressIndicator.InProgress = false;
                }
                finally
                {
                    // The flag is cleared in finally, so per-row handlers work again even if a row
                    // throws.
                    this.allPositionsRecalculation = false;
                    progressIndicator.InProgress = false;
                }
            });

            // The first continuation recalculates the VAT header once after the batch, replacing
            // the per-row refreshes suppressed by the flag. RunEventOnTaskErrors is chained to
            // that continuation and runs only if it faults.
            task.ContinueWith(t =>
            {
                progressIndicator.ProgressStatus = $"Przeliczanie podsumowania VAT";
                (this.MasterViewModel as OfferDocumentDetailsMasterViewModel).RecalculateVatHeaderInfo();
            }).ContinueWith(this.RunEventOnTaskErrors, TaskContinuationOptions.OnlyOnFaulted);

            this.StartTask(task);
        }

        #region Rabat liniowy
        /// <summary>
        /// Wywołuje zadanie, na wątku tła, wykonujące modyfikację pozycji zgodnie z przekazanym kontekstem.
        /// </summary>
        /// <param name="context">Kontekst przeliczania</param>
        public void FireRecalculatePositionsTask(IProgressIndicator progressIndicator, RecalculateContext context)
        {
            // Unlike the other overload, this one raises InProgress inside the task body and
            // always processes every position.
            var task = new Task(() =>
            {
                progressIndicator.InProgress = true;

                try
                {
                    int i = 0;
                    int count = this.Positions.Count;

                    this.allPositionsRecalculation = true;

                    foreach (var p in this.Positions)
                    {
                        progressIndicator.ProgressStatus = $"Przeliczanie pozycji  : {++i} / {count}";

                        p.Calculation = RecalculateVariant.Refresh;

                        // Mapping from context to variant: both percent position discount contexts
                        // map to PercentDiscountPosition, and percent header and amount discounts
                        // both map to PercentDiscountHeader. Any unlisted context falls to None.
                        switch (context)
                        {
                            case RecalculateContext.BruttoRecalculate:
                                {
                                    p.Calculation = RecalculateVariant.Brutto2Netto;
                                    break;
                                }
                            case RecalculateContext.PercentPositionDiscountPosition:
                            case RecalculateContext.PercentPositionDiscountMaster:
                                {
                                    p.Calculation = RecalculateVariant.PercentDiscountPosition;
                                    break;
                                }
                            case RecalculateContext.PercentHeaderDiscount:
                            case RecalculateContext.AmountDiscount:
                                {
                                    p.Calculation = RecalculateVariant.PercentDiscountHeader;
                                    break;
                                }
                            case RecalculateContext.ContractorChanged:
                                {
                                    p.Calculation = RecalculateVariant.ContractorChanged;
                                    break;
                                }

                            default:
                                {
                                    p.Calculation = RecalculateVariant.None;
                                    break;
                                }
                        }

                        p.RecalculateRow(false, false, true);

                        p.Calculation = RecalculateVariant.None;
                    }
                }
                catch
                {
                    progressIndicator.InProgress = false;
                }
                finally
                {
                    this.allPositionsRecalculation = false;
                    progressIndicator.InProgress = false;
                }
            });

            task.ContinueWith(t =>
            {
                progressIndicator.ProgressStatus = $"Przeliczanie podsumowania VAT";
                (this.MasterViewModel as OfferDocumentDetailsMasterViewModel).RecalculateVatHeaderInfo();
            }).ContinueWith(this.RunEventOnTaskErrors, TaskContinuationOptions.OnlyOnFaulted);

            this.StartTask(task);
        }

        /// <summary>
        /// Sum of the selected rows' price list prices, and therefore the ceiling for an amount
        /// discount. It is 0 when nothing is selected.
        /// </summary>
        public decimal GetMaximumAmountDiscount()
        {
            return this.SelectedPositions.Sum(x => x.PriceListPrice);
        }

        public decimal GetCurrentPositionsAmountDiscount()
        {
            return this.SelectedPositions.Sum(s => s.DiscountAmount);
        }

        /// <summary>
        /// Splits an amount discount over the selected rows in proportion to price list price,
        /// rounding each share to 0.01. For prices 1, 1 and 1 with discount 1, each share is 0.33,
        /// and the last-step correction adds 0.01 to one row so the shares total exactly 1.00.
        /// </summary>
        private void SetPositionsAmountDiscount(decimal discount)
        {
            if (!this.SelectedPositions.Any())
            {
                return;
            }

            int infringementCount = 0;

            foreach (var position in this.SelectedPositions)
            {
                decimal result = Math.Round(position.PriceListPrice / this.GetMaximumAmountDiscount() * discount, 2);

                // Keeps at least 0.01 of each row's price. For prices 10.00 and 0.02 with discount
                // 10.00, the small row's share rounds to 0.02 and is capped to 0.01. The count of
                // such caps is recorded so the missing cents can be moved onto the highest-priced
                // row.
                if ((position.PriceListPrice - result) < 0.01M)
                {
                    result = position.PriceListPrice - 0.01M;
                    infringementCount++;
                }

                position.DiscountAmount = result;
            }

            // Takes the row with the highest price list price; on equal prices OrderByDescending
            // keeps selection order, so the first such row is used.
            var last = this.SelectedPositions.OrderByDescending(x => x.PriceListPrice).First();

            last.DiscountAmount += infringementCount * 0.01M;

            // Any rounding remainder between the requested amount and the sum of shares goes to
            // that same row, so the total equals discount exactly.
            decimal dif = discount - this.SelectedPositions.Sum(x => x.DiscountAmount);

            last.DiscountAmount += dif;
        }

        /// <summary>
        /// Applies the same percentage to each selected row independently. For a price of 19.99 at
        /// 15%, the discounted price is 16.99 and the discount is 3.00.
        /// </summary>
        private void SetPositionsPercentDiscount(decimal discount)
        {
            foreach (var position in this.SelectedPositions)
            {
                decimal valueCalc = Math.Round((position.PriceListPrice) * (1 - (discount / 100)), 2);

                position.DiscountAmount = Math.Round(position.PriceListPrice - valueCalc, 2);
            }
        }

        public void SetPositionsDiscount(decimal discount, bool discountPercent)
        {
            if (discountPercent)
            {
                this.SetPositionsPercentDiscount(discount);
            }
            else
            {
                this.SetPositionsAmountDiscount(discount);
            }
        }

        /// <summary>
        /// Checks a proposed discount against the selection before it is applied. Negative values
        /// are rejected, and every row must keep at least 0.01, so the usable total is the price
        /// sum minus 0.01 per selected row.
        /// </summary>
        public bool VerifyDiscountValue(decimal discount, bool isPercentageDiscount, out string messageError)
        {
            if (discount < 0)
            {
                messageError = "Rabat nie może być ujemny. Podaj inną wartość rabatu.";
                return false;
            }

            decimal minTotalDiscountValue = 0.01M * this.SelectedPositions.Count();
            decimal maxTotalDiscountValue = this.GetMaximumAmountDiscount();
            decimal currentDiscount = discount * 0.01M * maxTotalDiscountValue;
            decimal diff = maxTotalDiscountValue - minTotalDiscountValue;           

            // For a percentage, the discount in money is compared with that usable total. With two
            // rows totalling 100, diff is 99.98: 99.97% gives -0.01 and passes, while 99.98% gives
            // 0 and is rejected.
            if (isPercentageDiscount && (currentDiscount - diff) > -0.01M)
            {
                messageError = "Przy takiej wartości rabatu procentowego ceny niektórych pozycji będą mniejsze niż 0.01. Podaj inną wartość rabatu.";
                return false;
            }

            // An amount above the usable total is rejected. When the sum equals the minimum, for
            // example every row priced 0.01, no amount discount is possible and a separate message
            // says so.
            if (!isPercentageDiscount && discount > (this.GetMaximumAmountDiscount() - minTotalDiscountValue))
            {
                if (maxTotalDiscountValue == minTotalDiscountValue)
                {
                    messageError = string.Format("Nie można ustawić rabatu kwotowego. Suma pozycji to : {0}. Podaj inną wartość rabatu.", minTotalDiscountValue);
                }
                else
                {
                    messageError = string.Format("Rabat kwotowy musi być niższy przynajmniej o {0} od sumy pozycji : {1}.", minTotalDiscountValue, maxTotalDiscountValue) + Environment.NewLine +
                               string.Format("Maksymalna wartość rabatu kwotowego to : {0}", maxTotalDiscountValue - minTotalDiscountValue) + Environment.NewLine +
                               "Podaj inną wartość rabatu.";
                }
                return false;
            }

            messageError = "";
            return true;
        }

        /// <summary>
        /// Returns false when nothing is selected or the user declines. Selected rows are removed
        /// in descending index order, the removal hook gets the removed rows, and the remaining
        /// rows are renumbered from 1 in both cases.
        /// </summary>
        public bool AskAndRemovePositions()
        {
            bool success = false;

            if (!this.SelectedPositions.Any())
            {
                return success;
            }

            string question = this.SelectedPositions.Count() > 1 ? "Czy na pewno chcesz usunąć wybrane pozycje?" : "Czy na pewno chcesz usunąć wybraną pozycję?";
            if (this.MasterViewModel.ShowMessageService.ShowQuestion(question, "Usuwanie pozycji") == MessageResult.Yes)
            {
                List<int> indexes = new List<int>();

                foreach (OfferDocumentPositionViewModel selectedPosition in this.SelectedPositions)
                {
                    OfferDocumentPositionViewModel itemToDelete = selectedPosition;
                    int index = this.Positions.IndexOf(itemToDelete);
                    indexes.Add(index);
                }
                // Indexes are sorted highest first and mapped back to rows before any removal, so
                // every index still refers to the original collection.
                List<OfferDocumentPositionViewModel> removed = indexes.OrderByDescending(x => x).Select(x => this.Positions[x]).ToList();
                removed.ForEach(x => this.Positions.Remove(x));
                this.OnPositionsRemoved(removed);
                success = true;
            }
            // Renumbering also runs when nothing was removed, so OrdinalNumber always matches the
            // current list order from 1 upward.
            int j = 1;
            foreach (OfferDocumentPositionViewModel position in this.Positions)
            {
                position.OrdinalNumber = j;
                j++;
            }
            return success;
        }

        /// <summary>
        /// Synchronous recalculation of every row on the calling thread, with the batch flag unset,
        /// so each row's recalculated event runs its handler normally.
        /// </summary>
        public void RecalculatePositions()
        {
            foreach (var p in this.Positions)
            {
                p.RecalculateRow(false, false, true);
            }
        }
        #endregion

        #region Zmiana jednostek i stawek VAT

        /// <summary>
        /// Ustawia uprawnienia do zmiany stawek VAT dla poszczególnych pozycji
        /// </summary>
        protected override void OnInitialize(PrilaDex.Handel.Interfaces.ViewModels.Documents.IDocumentBaseViewModel<IOfferDocumentDTO> masterViewModel)
        {
            base.OnInitialize(masterViewModel);

            // The handler is removed before it is added, so initializing again with the same
            // master does not subscribe it twice.
            OfferMasterViewModel = masterViewModel as OfferDocumentDetailsMasterViewModel;
            if (OfferMasterViewModel is not null)
            {
                OfferMasterViewModel.PropertyChanged -= SaleMasterViewModel_PropertyChanged;
                OfferMasterViewModel.PropertyChanged += SaleMasterViewModel_PropertyChanged;
            }
        }

        /// <summary>
        /// Reacts only to IsReadOnly and DocumentAllowEditPositions. The remove command is asked to
        /// re-query CanExecute, and edit flags are recomputed only when the document is editable.
        /// </summary>
        private void SaleMasterViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (new string[] { nameof(OfferDocumentDetailsMasterViewModel.IsReadOnly), nameof(OfferDocumentDetailsMasterViewModel.DocumentAllowEditPositions) }.
                                            Contains(e.PropertyName))
                {
                    this.removeSelectedPositionsCommand.RaiseCanExecuteChanged();
                if (!OfferMasterViewModel.IsReadOnly)
                {
                    SetEditUnitsOfMeasurements();
                    SetEditVatRate();
                }
            }
        }

        /// <summary>
        /// Removal requires an offer master that is not read-only, allows editing positions, and
        /// has at least one row selected.
        /// </summary>
        protected override bool CanExecuteRemoveSelectedPositionCommand()
        {
            return OfferMasterViewModel is not null &&
                   !OfferMasterViewModel.IsReadOnly &&
                   OfferMasterViewModel.DocumentAllowEditPositions &&
                   (this.SelectedPositions.Any());
        }

        /// <summary>
        /// The VAT summary is recomputed after the base removal handling, because removing rows
        /// changes the document totals.
        /// </summary>
        protected override void OnPositionsRemoved(List<OfferDocumentPositionViewModel> removedPositions)
        {
            base.OnPositionsRemoved(removedPositions);

            this.RecalculateVatHeaderInfo();
        }

        #endregion
    }
}
