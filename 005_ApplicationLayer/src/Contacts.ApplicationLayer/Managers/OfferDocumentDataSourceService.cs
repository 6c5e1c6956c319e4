/*
 * Builds the data source for printing an offer, either as an empty template or filled from a
 * stored offer. The docId entry point loads the offer, its contractor, its receiver and its
 * position DTOs into instance fields. It then passes two callbacks to the report generator, which
 * fills the dynamically typed document object and the position objects. Both callbacks read those
 * fields, and documentId being null switches them into template mode. Each entry point calls
 * ClearData first so that nothing from an earlier call on the same instance is carried over.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Contacts.ApplicationLayer.Managers.Interfaces;
using Contacts.BusinessLayer;
using Contacts.BusinessLayer.DTOs.NewOffer.Report;
using Contacts.BusinessLayer.Model;
using Contacts.BusinessLayer.Model.ImportDataDto;
using Contacts.BusinessLayer.Model.Order;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Consts;
using Contacts.Interfaces.Repositories;
using Contacts.Interfaces.Repositories.NewOffer;
using Contacts.Interfaces.Repositories.Order;
using PrilaDex.Common.Extensions;
using PrilaDex.Common.ViewModels;
using PrilaDex.Company.Interfaces.Services;
using PrilaDex.Handel.ApplicationLayer.Interfaces.Documents;
using PrilaDex.Handel.ApplicationLayer.Interfaces.Reports;
using PrilaDex.Handel.ApplicationLayer.Services.Reports;
using PrilaDex.Handel.BusinessLayer.DTO.Report;
using PrilaDex.Handel.Core.Interfaces.BusinessLayer;
using PrilaDex.Handel.Core.Interfaces.Repositories.Contractors;
using PrilaDex.Handel.Core.Interfaces.Repositories.Products;
using PrilaDex.Handel.Core.Interfaces.Repositories.Trade;
using PrilaDex.Handel.Core.Interfaces.Services.Documents;
using PrilaDex.Handel.Dal;
using PrilaDex.Handel.Interfaces.TalsazoInterop;
using PrilaDex.Handel.Interfaces.Repositories;
using PrilaDex.Handel.Interfaces.Repositories.WorkParameters;
using PrilaDex.Handel.Interfaces.Services.Documents;
using PrilaDex.HandelBusinessLayer.Interfaces.Repositories.Trade;
using PrilaDex.Common;

namespace Contacts.ApplicationLayer.Managers
{
    public class OfferDocumentDataSourceService : DocumentDataSourceService, IOfferDataSourceService
    {
        /// <summary>
        /// Receives the dynamic property definitions, the two fill callbacks and the number of
        /// positions, and returns the finished report object.
        /// </summary>
        private readonly IPrintReportObjectsGenerator<OfferRootDtoForReport, PositionDtoForReport> generator;
        private readonly INewOfferRepository offerRepository;
        private readonly IDocumentNoticesService noticesService;
        private readonly ITalsazoAmountToWordsConverter talsazoAmountToWordsConverter;
        private readonly IDepartmentRepository departmentRepository;
        private readonly IAdditionalFieldsRepository additionalFieldsRepository;
        private readonly IContractorRepository contractorRepository;
        private readonly IUsersService userService;
        private readonly IUserRepository userRepository;
        private readonly IVatRatesRepository vatRatesRepository;
        private readonly IUserTeleContactRepository userTeleContactRepository;
        /// <summary>
        /// Null means template mode, and both callbacks check it before touching any other state.
        /// </summary>
        private int? documentId;
        /// <summary>
        /// Per-call state, filled by AssignData and read later by the generator callbacks, so its
        /// lifetime spans one GetOfferDocumentReportDataSource call.
        /// </summary>
        Offer offer = null;
        /// <summary>
        /// Stays null when the offer has no receiver id, and MapReceiverToDtoForReport then falls
        /// back to the receiver fields stored on the offer.
        /// </summary>
        PrilaDex.HandelBusinessLayer.Entities.Contractor recieverData = null;
        PrilaDex.HandelBusinessLayer.Entities.Contractor contractorData = null;
        private AdditionalDataForDocumentReport additionalReportData = null;

        /// <summary>
        /// Both GUIDs are turned into strings from the offer constants, one for the position fields
        /// and one for the header fields.
        /// </summary>
        protected override string DocPositionsClasificationDefinitionGuid => Consts.OfferAdditionalPositionFieldsDefinitionClasificationGuid.ToString();

        protected override string DocDefinitionGuid => Consts.OfferAdditionalFieldsDefinitionClasificationGuid.ToString();

        protected override string CustomPositionTableSchema => "CM";

        protected override string CustomPositionTableParentIdSchema => "OfferId";

        /// <summary>
        /// additionalFieldsRepository goes to the base class and is also kept here for reading the
        /// offer's field values. tradeDbContextFactory and workParametersRepository are only passed
        /// to the base class.
        /// </summary>
        public OfferDocumentDataSourceService(
            IPrintReportObjectsGenerator<OfferRootDtoForReport, PositionDtoForReport> generator,
            INewOfferRepository offerRepository,
            IDynamicColumnService dynamicColumnService,
            ICompanyDataService companyDataService,
            IDocumentNoticesService noticesService,
            ITalsazoAmountToWordsConverter talsazoAmountToWordsConverter,
            IDepartmentRepository departmentRepository,
            IAdditionalFieldsRepository additionalFieldsRepository,
            IContractorRepository contractorRepository,
            IVatRatesRepository vatRatesRepository,
            IUsersService userService,
            ITradeDbContextFactory tradeDbContextFactory,
            IWorkParametersRepository workParametersRepository,
            IUserTeleContactRepository userTeleContactRepository
            ) : base(dynamicColumnService, companyDataService, additionalFieldsRepository, tradeDbContextFactory, workParametersRepository)
        {

            this.generator = generator;
            this.offerRepository = offerRepository;
            this.noticesService = noticesService;
            this.talsazoAmountToWordsConverter = talsazoAmountToWordsConverter;
            this.departmentRepository = departmentRepository;
            this.additionalFieldsRepository = additionalFieldsRepository;
            this.contractorRepository = contractorRepository;
            this.vatRatesRepository = vatRatesRepository;
            this.userService = userService;
            this.userTeleContactRepository = userTeleContactRepository;
        }

        /// <summary>
        /// Template mode: with documentId left null, the offer callback writes empty DTOs and the
        /// position callback returns at once, and the count of 1 gives the layout a single position
        /// row.
        /// </summary>
        public object GetOfferDocumentReportDataSource()
        {
            ClearData();

            return generator.GetDocumentDataSource(
                GetDocumentDynamicProperties(),
                GetPositionDynamicProperties(),
                AssignDataToOfferProperties,
                AssignDataToPositionProperties,
                1);
        }

        /// <summary>
        /// Without this reset, a template call made after a docId call would still see the old
        /// documentId and offer and would print that offer's data.
        /// </summary>
        private void ClearData()
        {
            documentId = null;
            offer = null;
            contractorData = null;
            recieverData = null;
            additionalReportData = null;
        }

        /// <summary>
        /// The offer must exist, because AssignData dereferences it before any null check.
        /// </summary>
        public object GetOfferDocumentReportDataSource(int docId, dynamic addReportData)
        {
            ClearData();
            AssignData(docId, addReportData);

            // Equal to the number of articles; for example, 3 articles give 3 rows and an empty
            // list gives 0.
            int positionCount = offer.Articles.Any() ? offer.Articles.Count() : 0;
            return generator.GetDocumentDataSource(
                GetDocumentDynamicProperties(),
                GetPositionDynamicProperties(),
                AssignDataToOfferProperties,
                AssignDataToPositionProperties,
                positionCount);
        }

        /// <summary>
        /// Order matters: the offer is loaded before the notice lookup, the contractor lookups and
        /// the position mapping, because all three read it.
        /// </summary>
        private void AssignData(int docId, object addReportData)
        {
            documentId = docId;
            offer = offerRepository.Get(docId);
            // A notice already stored on the offer is kept; only an empty or null one is replaced
            // by the one from the notices service.
            if (string.IsNullOrEmpty(offer.NoticeText))
            {
                // Passes the document id together with a fixed code to the notices service.
                string noticeText = noticesService.GetNoteForDocument(documentId.Value, 667);
                offer.NoticeText = noticeText;
            }

            // When the id is null the field stays null, and the mapping methods use the address
            // data copied onto the offer instead of a contractor record.
            if (offer?.OfferContractorAndReceiver?.ReceiverId != null)
            {
                recieverData = contractorRepository.GetContractor((int)offer.OfferContractorAndReceiver.ReceiverId);
            }

            if (offer?.OfferContractorAndReceiver?.ContractorId != null)
            {
                contractorData = contractorRepository.GetContractor((int)offer.OfferContractorAndReceiver.ContractorId);
            }
            additionalReportData = new AdditionalDataForDocumentReport();


            // These mapped position DTOs are the ones later handed to the base class for the
            // position callback.
            List<PositionDtoForReport> result = new List<PositionDtoForReport>();
            result.AddRange(OfferMappingHelper.MapOfferPositionsViewmodelToDtoForReport(offer.Articles));

            // After mapping, VatRateName holds the rate's numeric id as text, so it is parsed and
            // replaced by the rate's name; for example, "5" becomes the name of VAT rate 5. Text
            // that is not a number makes int.Parse throw.
            result.ForEach(position => { position.VatRateName = vatRatesRepository.GetById(int.Parse(position.VatRateName)).Name; });

            additionalReportData.PositionsDtoForReport = result;

        }

        /// <summary>
        /// Callback the generator calls for the document-level object; the offer-mapping branch
        /// needs AssignData to have run first.
        /// </summary>
        private void AssignDataToOfferProperties(dynamic documentExtendedInstance)
        {
            if (documentId == null)
            {
                // Template branch: empty DTOs give the report bindings objects to resolve against,
                // so the layout can be designed without an offer.
                documentExtendedInstance.OfferDtoForReport = new OfferDtoForReport();
                documentExtendedInstance.Contractor = new ContractorDtoForReport();
                documentExtendedInstance.OfferDtoForReport.Receiver = new ContractorDtoForReport();
                documentExtendedInstance.VatValuesForSummary = new List<VatValuesSummary>();
            }
            else
            {
                // OfferDtoForReport has to be set before Receiver is assigned on it and before
                // AssignDataToDocumentExtended reads SummaryGrossPrice from it.
                documentExtendedInstance.OfferDtoForReport = OfferMappingHelper.MapOfferToDtoForReport(offer, userService, userTeleContactRepository);
                documentExtendedInstance.Contractor = MapContractorToDtoForReport();
                documentExtendedInstance.OfferDtoForReport.Receiver = MapReceiverToDtoForReport();

                AssignCompanyData(documentExtendedInstance);

                GetProductVersion();

                AssignDataToDocumentExtended((int)documentId, documentExtendedInstance);
            }
        }

        /// <summary>
        /// With no receiver record, only name, NIP, street, house and flat number, postal code,
        /// city and country symbol are copied from the offer, and every other DTO field keeps its
        /// default.
        /// </summary>
        private ContractorDtoForReport MapReceiverToDtoForReport()
        {
            if (recieverData == null)
            {
                ContractorDtoForReport contractorDtoForReport = new ContractorDtoForReport();

                contractorDtoForReport.City = offer.OfferContractorAndReceiver.ReceiverCity;
                contractorDtoForReport.PostalCode = offer.OfferContractorAndReceiver.ReceiverCode;
                contractorDtoForReport.Country = offer.OfferContractorAndReceiver.ReceiverCountrySymbol;
                contractorDtoForReport.FlatNumber = offer.OfferContractorAndReceiver.ReceiverFlatNumber;
                contractorDtoForReport.HouseNumber = offer.OfferContractorAndReceiver.ReceiverHouseNumber;
                contractorDtoForReport.Name = offer.OfferContractorAndReceiver.ReceiverName;
                contractorDtoForReport.NIP = offer.OfferContractorAndReceiver.ReceiverNIP;
                contractorDtoForReport.Street = offer.OfferContractorAndReceiver.ReceiverStreet;

                return contractorDtoForReport;
            }

            return MapContractorBase(recieverData);
        }

        /// <summary>
        /// Field-by-field copy of a loaded contractor record; the contractor must not be null.
        /// </summary>
        private ContractorDtoForReport MapContractorBase(PrilaDex.HandelBusinessLayer.Entities.Contractor contractor)
        {
            return new ContractorDtoForReport
            {
                AccountNo = contractor.AccountNo,
                BankName = contractor.BankName,
                CatalogId = contractor.CatalogId,
                City = contractor.City,
                City2 = contractor.City2,
                ContractorTag = contractor.ContractorTag,
                ContractorType = contractor.ContractorType,
                Country = contractor.Country,
                Country2 = contractor.Country2,
                Discount = contractor.Discount,
                Email = contractor.Email,
                Fax = contractor.Fax,
                FirstName = contractor.FirstName,
                FlatNumber = contractor.FlatNumber,
                FlatNumber2 = contractor.FlatNumber2,
                HouseNumber = contractor.HouseNumber,
                HouseNumber2 = contractor.HouseNumber2,
                Id = contractor.Id,
                IdFK = contractor.IdFK,
                LastName = contractor.LastName,
                Liabilities = contractor.Liabilities,
                Limit = contractor.Limit,
                LimitAmount = contractor.LimitAmount,
                Name = contractor.Name,
                Negotiation = contractor.Negotiation,
                NIP = contractor.NIP,
                Parameter = contractor.Parameter,
                PaymentFormId = contractor.PaymentFormId,
                PESEL = contractor.PESEL,
                Phone = contractor.Phone,
                Phone2 = contractor.Phone2,
                PostalCode = contractor.PostalCode,
                PostalCode2 = contractor.PostalCode2,
                Province = contractor.Province,
                Province2 = contractor.Province2,
                Receivables = contractor.Receivables,
                Registry = contractor.Registry,
                REGON = contractor.REGON,
                SalesPriceKind = contractor.SalesPriceKind,
                SalesPriceType = contractor.SalesPriceType,
                Shortcut = contractor.Shortcut,
                Street = contractor.Street,
                Street2 = contractor.Street2,
                VATPayerActive = contractor.VATPayerActive,
                VIES = contractor.VIES,
                WWW = contractor.WWW,
            };
        }

        /// <summary>
        /// Same fallback as for the receiver, but it reads the Contractor-prefixed fields stored on
        /// the offer.
        /// </summary>
        private ContractorDtoForReport MapContractorToDtoForReport()
        {
            if (contractorData == null)
            {
                ContractorDtoForReport contractorDtoForReport = new ContractorDtoForReport();

                contractorDtoForReport.City = offer.OfferContractorAndReceiver.ContractorCity;
                contractorDtoForReport.PostalCode = offer.OfferContractorAndReceiver.ContractorCode;
                contractorDtoForReport.Country = offer.OfferContractorAndReceiver.ContractorCountrySymbol;
                contractorDtoForReport.FlatNumber = offer.OfferContractorAndReceiver.ContractorFlatNumber;
                contractorDtoForReport.HouseNumber = offer.OfferContractorAndReceiver.ContractorHouseNumber;
                contractorDtoForReport.Name = offer.OfferContractorAndReceiver.ContractorName;
                contractorDtoForReport.NIP = offer.OfferContractorAndReceiver.ContractorNIP;
                contractorDtoForReport.Street = offer.OfferContractorAndReceiver.ContractorStreet;

                return contractorDtoForReport;
            }

            return MapContractorBase(contractorData);
        }

        /// <summary>
        /// Reads the offer's additional field values, builds the per-rate VAT summary, fills in the
        /// amount in words, and then hands the field values to the base overload.
        /// </summary>
        private void AssignDataToDocumentExtended(int docId, dynamic documentExtendedInstance)
        {
            Dictionary<string, object> dict = additionalFieldsRepository.GetDocumentFieldsValues(Consts.OfferAdditionalFieldsClasificationGuid, docId);

            // One summary row per VatRateId; for example, articles with net/VAT/gross of
            // 100/23/123 and 50/11.5/61.5 at the same rate give one row of 150/34.5/184.5. Each
            // group costs one repository lookup for the rate name.
            List<VatValuesSummary> vatValuesForSummary = offer.Articles.GroupBy(x => x.VatRateId).Select(x => new VatValuesSummary()
            {
                VatRateName = vatRatesRepository.GetById(x.Key).Name.ToString(),
                SummedValueNet = x.Select(y => y.ValueNet).Sum(),
                SummedValueVat = x.Select(y => y.ValueVAT).Sum(),
                SummedValueGross = x.Select(y => y.ValueGross).Sum()
            }).ToList();

            documentExtendedInstance.VatValuesForSummary = vatValuesForSummary;

            decimal? summaryGrossPrice = documentExtendedInstance.OfferDtoForReport.SummaryGrossPrice;
            // When the gross total is null, AmountToPayInWords keeps whatever OfferMappingHelper
            // set.
            if (summaryGrossPrice != null)
            {
                // The decimal is cast to double for the converter, and the currency word is passed
                // along with it.
                string slownie = talsazoAmountToWordsConverter.AmountToWordsConverter((double)summaryGrossPrice.Value, "złotych");

                documentExtendedInstance.OfferDtoForReport.AmountToPayInWords = slownie;
            }

            AssignDataToDocumentExtended(this, documentExtendedInstance, dict);

        }

        /// <summary>
        /// Callback the generator calls for the position list; in template mode the positions are
        /// left as the generator created them.
        /// </summary>
        private void AssignDataToPositionProperties(dynamic positionExtendedListInstance)
        {
            if (documentId == null)
            {
                return;
            }

            // Passes the position DTOs prepared in AssignData, the position additional-fields GUID
            // and the offer id to the base overload.
            AssignDataToPositionProperties(
                this,
                positionExtendedListInstance,
                Consts.OfferAdditionalPositionFieldsClasificationGuid,
                additionalReportData.PositionsDtoForReport,
                documentId);
        }
    }
}
