/*
 * Converts an offer document between the stored Offer entity and the IOfferDocumentDTO in both
 * directions. Load reads the offer, flattens its header, parties, totals, note and additional
 * fields into a DTO, and turns each stored article into a position through MapPosition. Save goes
 * the other way: it starts from a new Offer when the DTO id is 0, rebuilds party details from the
 * contractor repository in MapParties, and maps positions with MapArticle. It then calls
 * NumberOffer and persists the offer, and only after that writes the note and additional fields
 * under the id the repository returned. Product information comes from the document calculator,
 * looked up by product id, in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.DTOs.NewOffer;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.ApplicationServices.NewOffer;
using Contacts.Interfaces.Consts;
using Contacts.Interfaces.Repositories.NewOffer;
using PrilaDex.Handel.Core.Constants;
using PrilaDex.Handel.Core.Interfaces.Repositories.Contractors;
using PrilaDex.Handel.Interfaces.DTO.Positions;
using PrilaDex.Handel.Interfaces.Repositories;
using PrilaDex.Handel.Interfaces.Repositories.Pricing;
using PrilaDex.Handel.Interfaces.Services.Documents;
using PrilaDex.Handel.Interfaces.TalsazoInterop;
using PrilaDex.Users.Interfaces.Services;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    /// <summary>
    /// Odczyt i zapis dokumentu oferty (nowej): nagłówek, pozycje, dane kontrahenta i odbiorcy, notatka i pola dodatkowe.
    /// </summary>
    public class NewOfferService : INewOfferService
    {
        private readonly INewOfferRepository newOfferRepository;
        private readonly IDocumentNoticesService noticesService;
        private readonly IAdditionalFieldsRepository additionalFieldsRepository;
        private readonly IContractorRepository contractorRepository;
        private readonly ISellingPriceTypesRepository sellingPriceTypesRepository;
        /// <summary>
        /// Used only for product lookups by id: the article name on save, and the Product info on
        /// load.
        /// </summary>
        private readonly ITalsazoDocumentCalculator documentCalculator;
        /// <summary>
        /// Used only to stamp the creator on offers created by Save.
        /// </summary>
        private readonly ILoginService loginService;
        /// <summary>
        /// Used only for the NumberOffer call in Save.
        /// </summary>
        private readonly IOfferApplicationService offerApplicationService;

        public NewOfferService(INewOfferRepository newOfferRepository, IDocumentNoticesService noticesService, IAdditionalFieldsRepository additionalFieldsRepository, IContractorRepository contractorRepository, ISellingPriceTypesRepository sellingPriceTypesRepository, ITalsazoDocumentCalculator documentCalculator, ILoginService loginService, IOfferApplicationService offerApplicationService)
        {
            this.newOfferRepository = newOfferRepository;
            this.noticesService = noticesService;
            this.additionalFieldsRepository = additionalFieldsRepository;
            this.contractorRepository = contractorRepository;
            this.sellingPriceTypesRepository = sellingPriceTypesRepository;
            this.documentCalculator = documentCalculator;
            this.loginService = loginService;
            this.offerApplicationService = offerApplicationService;
        }

        /// <summary>
        /// The id is passed straight to the repository, and the totals are copied as stored rather
        /// than recomputed from the positions.
        /// </summary>
        public IOfferDocumentDTO Load(int id)
        {
            var offer = newOfferRepository.Get(id);
            // When the offer has no stored parties record, an empty one takes its place. Both ids
            // and names then come out null, so both incidental flags below come out false.
            var parties = offer.OfferContractorAndReceiver ?? new OfferContractorAndReceiver();
            // A party is incidental when it has a name but no id. For example, ContractorId null
            // with ContractorName "X" gives true, and ContractorId 5 gives false.
            // IsCurrencyVisible follows from a non-empty currency code. ValueVat is gross minus
            // net after discount, for example 123.00 − 100.00 = 23.00. NoticeText is asked from
            // the notices service only when the offer carries none. TableId is always
            // DokumentyOferta.
            return new OfferDocumentDTO
            {
                Id = offer.Id,
                KindId = offer.KindId,
                DepartmentId = offer.DeprtmentId,
                TableId = (int)Tables.DokumentyOferta,
                OfferNumber = offer.OfferNumber,
                OfferNumberFromTemplate = offer.OfferNumberFromTemplate,
                Subject = offer.Subject,
                ContactId = offer.ContactId,
                ContractorId = parties.ContractorId,
                ContractorName = parties.ContractorName,
                IsIncidentalContractor = parties.ContractorId == null && !string.IsNullOrEmpty(parties.ContractorName),
                ReceiverId = parties.ReceiverId,
                ReceiverName = parties.ReceiverName,
                IsIncidentalReceiver = parties.ReceiverId == null && !string.IsNullOrEmpty(parties.ReceiverName),
                OfferDate = offer.OfferDate,
                IssueDate = offer.IssueDate,
                ExpirationDate = offer.ExpirationDate,
                PaymentRegisterId = offer.PaymentRegister,
                PaymentRegisterCode = offer.PaymentRegisterName,
                PaymentFormId = offer.PaymentType,
                PaymentFormName = offer.PaymentTypeName,
                IsCurrencyVisible = !string.IsNullOrEmpty(offer.Currency),
                Currency = offer.Currency,
                CurrencyRate = offer.CurrencyRate,
                ZeroVatRate = offer.ZeroVatRate,
                SellingPriceTypeId = offer.SellingPriceTypeId,
                IsGross = offer.IsGrossPrice,
                OfferStatusId = offer.OfferStatusId,
                Tags = offer.Tags,
                Tag = offer.Tag,
                ReferenceField = offer.ReferenceField,
                NoticeText = offer.NoticeText ?? noticesService.GetNoteForDocument(offer.Id, (int)Tables.DokumentyOferta),
                AmountToPay = offer.AmountToPay,
                GrossValue = offer.SummaryGrossPrice,
                ValueNet = offer.SummaryNetPriceAfterDiscount,
                ValueVat = offer.SummaryGrossPrice - offer.SummaryNetPriceAfterDiscount,
                SummaryGrossPrice = offer.SummaryGrossPrice,
                SummaryNetPriceAfterDiscount = offer.SummaryNetPriceAfterDiscount,
                SummaryNetPriceBeforeDiscount = offer.SummaryNetPriceBeforeDiscount,
                DynamicFields = additionalFieldsRepository.GetDocumentFieldsValues(Consts.OfferAdditionalFieldsClasificationGuid, offer.Id),
                Positions = offer.Articles.Select(MapPosition).Cast<ISalePositionDTO>().ToList()
            };
        }

        /// <summary>
        /// Writes the saved id back into dto.Id, so the caller's DTO names the stored offer
        /// afterwards. The method returns true whenever it completes; failures in the calls below
        /// propagate as exceptions.
        /// </summary>
        public bool Save(IOfferDocumentDTO dto)
        {
            // An id of 0 means a new offer, stamped with the current user as creator. Otherwise
            // the stored offer is loaded and overwritten, so any property not assigned below keeps
            // its stored value.
            var offer = dto.Id == 0 ? new Offer { OfferCreatorId = loginService.CurrentUser.Id } : newOfferRepository.Get(dto.Id);
            offer.KindId = dto.KindId;
            // A null department is stored as 0.
            offer.DeprtmentId = dto.DepartmentId ?? 0;
            offer.OfferNumber = dto.OfferNumber;
            offer.OfferNumberFromTemplate = dto.OfferNumberFromTemplate;
            offer.Subject = dto.Subject;
            offer.ContactId = dto.ContactId;
            offer.ContractorId = dto.ContractorId;
            offer.OfferDate = dto.OfferDate;
            offer.IssueDate = dto.IssueDate;
            offer.ExpirationDate = dto.ExpirationDate;
            offer.PaymentRegister = dto.PaymentRegisterId;
            offer.PaymentRegisterName = dto.PaymentRegisterCode;
            offer.PaymentType = dto.PaymentFormId;
            offer.PaymentTypeName = dto.PaymentFormName;
            // Currency and rate are kept only while IsCurrencyVisible is set; otherwise both are
            // cleared, even if the DTO still holds values.
            offer.Currency = dto.IsCurrencyVisible ? dto.Currency : null;
            offer.CurrencyRate = dto.IsCurrencyVisible ? dto.CurrencyRate : null;
            offer.ZeroVatRate = dto.ZeroVatRate;
            offer.SellingPriceTypeId = dto.SellingPriceTypeId;
            // Stores the price type's name looked up by id. It is null when no id is given or when
            // the repository returns null for that id.
            offer.PriceType = dto.SellingPriceTypeId == null ? null : sellingPriceTypesRepository.GetById(dto.SellingPriceTypeId.Value)?.Name;
            // IsGross is nullable here, and null is saved as false.
            offer.IsGrossPrice = dto.IsGross == true;
            offer.OfferStatusId = dto.OfferStatusId;
            offer.Tags = dto.Tags;
            offer.Tag = dto.Tag;
            offer.ReferenceField = dto.ReferenceField;
            offer.NoticeText = dto.NoticeText;
            offer.AmountToPay = dto.AmountToPay;
            offer.SummaryGrossPrice = dto.SummaryGrossPrice;
            offer.SummaryNetPriceAfterDiscount = dto.SummaryNetPriceAfterDiscount;
            offer.SummaryNetPriceBeforeDiscount = dto.SummaryNetPriceBeforeDiscount;
            // VAT in PLN is the DTO's VAT times the rate, with the rate taken only when currency
            // is visible and treated as 1 when null. The result is rounded to 2 places with
            // Math.Round's default midpoint-to-even. Example: 23.00 × 4.3215 = 99.3945, which
            // gives 99.39.
            offer.ValueVatPLN = Math.Round(dto.ValueVat * (dto.IsCurrencyVisible ? dto.CurrencyRate ?? 1 : 1), 2);
            // Parties are rebuilt from the DTO on every save, so contractor details are refreshed
            // from the current contractor records.
            offer.OfferContractorAndReceiver = MapParties(dto);
            // The article list is replaced as a whole. Positions without an id get Id 0 in
            // MapArticle.
            offer.Articles = dto.Positions.Select(MapArticle).ToList();
            // Runs on the entity before it is persisted, so whatever NumberOffer sets is saved
            // with it. The flag is true for an offer that has no id yet.
            offerApplicationService.NumberOffer(offer, offer.Id == 0);

            // The note and additional fields are keyed by this returned id, so for a new offer
            // they can only be written after this save.
            dto.Id = newOfferRepository.Save(offer);
            noticesService.UpdateDocumentNote(dto.Id, (int)Tables.DokumentyOferta, dto.NoticeText);
            additionalFieldsRepository.SaveDocumentFieldsValues(Consts.OfferAdditionalFieldsClasificationGuid, dto.Id, dto.DynamicFields);
            return true;
        }

        /// <summary>
        /// Starts from the DTO's ids and names. For each party with an id that the repository
        /// resolves, it overwrites the name and fills NIP and address from the contractor record. A
        /// party without an id, or whose lookup returns null, keeps only the DTO name and gets no
        /// NIP or address. Example: ContractorId 7 found takes its name from the record, while
        /// ContractorId null with name "X" stays "X".
        /// </summary>
        private OfferContractorAndReceiver MapParties(IOfferDocumentDTO dto)
        {
            var parties = new OfferContractorAndReceiver { ContractorId = dto.ContractorId, ContractorName = dto.ContractorName, ReceiverId = dto.ReceiverId, ReceiverName = dto.ReceiverName };
            var contractor = dto.ContractorId == null ? null : contractorRepository.GetContractor(dto.ContractorId.Value);
            if (contractor != null)
            {
                parties.ContractorName = contractor.Name;
                parties.ContractorNIP = contractor.NIP;
                parties.ContractorStreet = contractor.Street;
                parties.ContractorHouseNumber = contractor.HouseNumber;
                parties.ContractorFlatNumber = contractor.FlatNumber;
                parties.ContractorCode = contractor.PostalCode;
                parties.ContractorCity = contractor.City;
                parties.ContractorCountrySymbol = contractor.Country;
            }

            // The receiver goes through the same steps, independently of the contractor branch
            // above.
            var receiver = dto.ReceiverId == null ? null : contractorRepository.GetContractor(dto.ReceiverId.Value);
            if (receiver != null)
            {
                parties.ReceiverName = receiver.Name;
                parties.ReceiverNIP = receiver.NIP;
                parties.ReceiverStreet = receiver.Street;
                parties.ReceiverHouseNumber = receiver.HouseNumber;
                parties.ReceiverFlatNumber = receiver.FlatNumber;
                parties.ReceiverCode = receiver.PostalCode;
                parties.ReceiverCity = receiver.City;
                parties.ReceiverCountrySymbol = receiver.Country;
            }

            return parties;
        }

        /// <summary>
        /// Fields that only OfferPositionDTO carries (values before and after discount, ExtraData)
        /// become 0 or null for any other ISalePositionDTO. ArticleName is the calculator's product
        /// name when a product id is set, which is null if no product is returned, and the
        /// free-text description otherwise. PriceListPrice and PriceListPriceInCurrency both take
        /// the in-currency price, and DiscountAmount takes the in-currency amount.
        /// </summary>
        private OfferArticle MapArticle(ISalePositionDTO position)
        {
            // The as-cast yields null for other position types, which is why the values below use
            // ?. with defaults.
            var offerPosition = position as OfferPositionDTO;
            return new OfferArticle
            {
                Id = position.Id ?? 0,
                OrdinalNumber = position.OrdinalNumber,
                ArticleId = position.ProductId,
                ArticleCode = position.ProductCode,
                ArticleName = position.ProductId == null ? position.ProductDescription : documentCalculator.GetProductInfo(position.ProductId.Value)?.Name,
                ProductDescription = position.ProductDescription,
                UnitOfMeasurement = position.UnitOfMeasurement,
                Quantity = position.Quantity,
                PriceTypeId = position.PriceTypeId,
                Price = position.Price,
                PriceListPrice = position.PriceListPriceInCurrency,
                PriceListPriceInCurrency = position.PriceListPriceInCurrency,
                DiscountAmount = position.DiscountAmountInCurrency,
                DiscountPercent = position.DiscountPercent,
                ValueBeforDiscount = offerPosition?.ValueBeforDiscount ?? 0,
                ValueAfterDiscount = offerPosition?.ValueAfterDiscount ?? 0,
                ValueNet = position.ValueNet,
                ValueVAT = position.ValueVat,
                ValueGross = position.ValueGross,
                VatRateId = position.VatRateId ?? 0,
                ReverseCharge = position.ReverseCharge,
                ExtraData = offerPosition?.ExtraData
            };
        }

        /// <summary>
        /// Used by Load. A null discount percent becomes 0, and Product is fetched with one
        /// calculator call for each position that has an article id. ExtraData defaults to an empty
        /// dictionary, so consumers never receive null. Only the in-currency list price is read
        /// back.
        /// </summary>
        private OfferPositionDTO MapPosition(OfferArticle article)
        {
            return new OfferPositionDTO
            {
                Id = article.Id,
                OrdinalNumber = article.OrdinalNumber,
                ProductId = article.ArticleId,
                ProductCode = article.ArticleCode,
                ProductDescription = article.ProductDescription,
                UnitOfMeasurement = article.UnitOfMeasurement,
                Quantity = article.Quantity,
                PriceTypeId = article.PriceTypeId,
                Price = article.Price,
                DiscountPercent = article.DiscountPercent ?? 0,
                DiscountAmountInCurrency = article.DiscountAmount,
                ValueNet = article.ValueNet,
                ValueVat = article.ValueVAT,
                ValueGross = article.ValueGross,
                ValueAfterDiscount = article.ValueAfterDiscount,
                ValueBeforDiscount = article.ValueBeforDiscount,
                PriceListPriceInCurrency = article.PriceListPriceInCurrency,
                VatRateId = article.VatRateId,
                ReverseCharge = article.ReverseCharge,
                Product = article.ArticleId == null ? null : documentCalculator.GetProductInfo(article.ArticleId.Value),
                ExtraData = article.ExtraData ?? new Dictionary<string, object>()
            };
        }
    }
}
