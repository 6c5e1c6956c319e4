/*
 * Handles offers for the contacts module: saving and numbering them, listing them by the user's
 * departments, and building print objects from them. SaveOffer is the central path. NumberOffer
 * assigns the yearly serial and the number built from the template. The repository then writes the
 * offer, and HandleUpdateException retries when SQL Server reports a unique-key clash. After that,
 * notes and attachments are stored under document kind 667, and a Prism event is queued to fire
 * when the ambient transaction completes. MakeLocalizedOffer and its helpers copy an offer into
 * localizable DTOs. Their concrete runtime types come from OfferPrintObjectsGenerator, so several
 * values are set through reflection.
 */
using Prism.Events;
using PrilaDex.Common.Controls.Helpers;
using PrilaDex.Common.Interfaces.Interfaces;
using PrilaDex.ContactManager.DAL;
using PrilaDex.Handel.BusinessLayer.Entities;
using PrilaDex.Handel.BusinessLayer.Enums;
using PrilaDex.Handel.BusinessLayer.Services;
using PrilaDex.Handel.Core.Interfaces.Services.Documents;
using PrilaDex.Handel.Dal;
using PrilaDex.Handel.Interfaces.Services.Documents;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using System.Windows.Controls;
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.DTOs.LocalizableDTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.DTO;
using Contacts.Interfaces.Events;
using Contacts.Interfaces.Model;
using Contacts.Interfaces.Repositories;
using Contacts.Interfaces.Services;
using PrilaDex.Company.Interfaces.DTO;
using PrilaDex.Company.Interfaces.Services;
using PrilaDex.Handel.Dal.Repositories.Contexts;
using PrilaDex.Handel.Interfaces.DTO;
using PrilaDex.Handel.Interfaces.Repositories;
using PrilaDex.Handel.Interfaces.Services;
using PrilaDex.Users.Interfaces.Services;
using Documents;
using Forte_API.Model.Forms.Handel;
using PrilaDex.Handel.Documents.Configuration.Extended;
using PrilaDex.Handel.Sale.Mapping;
using PrilaDex.HandelBusinessLayer.Entities;
using DocumentAttachment = PrilaDex.Handel.Interfaces.DTO.DocumentAttachment;
using ObjectState = Contacts.BusinessLayer.Common.ObjectState;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    public class OfferApplicationService : IOfferApplicationService
    {
        private readonly IOfferRepository _offerRepository;
        private readonly IUserRepository _userRepository;
        private readonly IAttachmentOperationsRepository _attachmentOperationsRepository;
        private readonly ILoginService _loginService;
        private readonly IDepartmentService _depertmentService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUsersService _usersService;
        private readonly IContractorService _contractorService;
        private readonly IOfferArticleService _offerArticleService;
        private readonly ICompanyDataService _companyService;
        private readonly IPaymentTypeService _paymentTypeService;
        private readonly IPaymentRegisterService _paymentRegisterService;
        /// <summary>
        /// Stores and reads attachments under the document kind 667, which SaveOffer and
        /// GetAttachmentsForOffer both use.
        /// </summary>
        private readonly IDocumentAttachmentsService attachmentsService;
        /// <summary>
        /// Supplies the runtime types of the print DTOs and fills any extra fields those types add.
        /// </summary>
        private readonly OfferPrintObjectsGenerator printObjectsGenerator;
        /// <summary>
        /// Stores the offer's note text under document kind 667, written by SaveOffer and read back
        /// by GetOfferById.
        /// </summary>
        private readonly IDocumentNoticesService documentNoticesService;

        public OfferApplicationService(IOfferRepository offerRepository, IUserRepository userLoginRepository,
            IAttachmentOperationsRepository attachmentOperationsRepository, ILoginService loginService,
            IDepartmentService depertmentService, IEventAggregator eventAggregator, IUsersService usersService,
            IContractorService contractorService, IOfferArticleService offerArticleService,
            IProvinceService provinceService, ICompanyDataService companyService, IPaymentTypeService paymentTypeService,
            IPaymentRegisterService paymentRegisterService, IDocumentAttachmentsService attachmentsService,
            OfferPrintObjectsGenerator printObjectsGenerator, IDocumentNoticesService documentNoticesService)
        {
            _offerRepository = offerRepository;
            _userRepository = userLoginRepository;
            _attachmentOperationsRepository = attachmentOperationsRepository;
            _loginService = loginService;
            _depertmentService = depertmentService;
            _eventAggregator = eventAggregator;
            _usersService = usersService;
            _contractorService = contractorService;
            _offerArticleService = offerArticleService;
            _companyService = companyService;
            _paymentTypeService = paymentTypeService;
            _paymentRegisterService = paymentRegisterService;
            this.attachmentsService = attachmentsService;
            this.printObjectsGenerator = printObjectsGenerator;
            this.documentNoticesService = documentNoticesService;
        }

        /// <summary>
        /// Returns the database id of the saved offer. It must run inside an ambient
        /// System.Transactions scope, because Transaction.Current is dereferenced when the change
        /// event is attached.
        /// </summary>
        public int SaveOffer(Offer offer, bool offerNumberRegenerationNeeded = false)
        {
            // This is captured before numbering and saving, because the repository may assign the
            // id during the save and a new offer would then no longer look new.
            var isNewOffer = offer.Id == 0;
            // Numbering runs before the first save attempt, so the unique-number check in the
            // database applies to the final numbers.
            NumberOffer(offer, offerNumberRegenerationNeeded);

            int id = 0;
            try
            {
                id = _offerRepository.SaveOffer(offer);
                documentNoticesService.UpdateDocumentNote(id, 667, offer.NoticeText);
            }
            catch (Exception e)
            {
                // Only unique-key violations are retried here, with a fresh number each time. Any
                // other exception is rethrown to the caller.
                id = HandleUpdateException(offer, e);
            }

            // A new offer has id 0 until it is saved, so attachments added alongside it only learn
            // their document id here.
            foreach (var attachment in offer.Attachments.Where(x => x.State == PrilaDex.Handel.BusinessLayer.Enums.ObjectState.Added))
            {
                attachment.DocumentId = id;
            }

            // The whole attachment list goes to the service, not just the added ones, so the
            // service can apply each attachment's own state.
            attachmentsService.UpdateDocumentAttachments(offer.Attachments.ToList());

            if (isNewOffer)
            {
                // The lambda reads offer.Id when the transaction completes, not when it is
                // attached. Publishing waits for the ambient transaction to complete instead of
                // happening at once.
                Transaction.Current.TransactionCompleted += (sender, e) =>
                {
                    _eventAggregator.GetEvent<PubSubEvent<NewOfferEvent>>().Publish(new NewOfferEvent(offer.Id));
                };
            }
            else
            {
                Transaction.Current.TransactionCompleted += (sender, e) =>
                {
                    _eventAggregator.GetEvent<PubSubEvent<OfferModifiedEvent>>()
                        .Publish(new OfferModifiedEvent(offer.Id));
                };
            }

            return id;
        }

        /// <summary>
        /// Numer zapisywanej oferty (obu rodzajów, jedna numeracja): nowa dostaje kolejny numer w roku, numer z szablonu
        /// zajęty przez inną ofertę jest generowany od nowa.
        /// </summary>
        public void NumberOffer(Offer offer, bool offerNumberRegenerationNeeded)
        {
            if (offer.Id == 0)
            {
                SetOfferNumber(offer);
            }

            if (offerNumberRegenerationNeeded)
            {
                RegenerateOfferNumber(offer);
            }

            // The check receives the offer's own id, which lets the repository tell this offer
            // apart from the other offers that may hold the same number.
            if (_offerRepository.CheckIfOfferNumberFromTemplateUsed(offer.Id, offer.OfferNumberFromTemplate))
            {
                var serialNumber = SetOfferNumber(offer);
                offer.OfferNumberFromTemplate = GetOfferNumber(offer, serialNumber);
            }
        }

        /// <summary>
        /// Walks two levels of inner exceptions because the SqlException sits below the EF
        /// DbUpdateException wrapper. If any level is missing, the original exception is rethrown
        /// without a retry.
        /// </summary>
        private int HandleUpdateException(Offer offer, Exception ex, int counter = 0)
        {
            DbUpdateException dbException = ex as DbUpdateException;
            if (dbException == null || dbException.InnerException == null ||
                dbException.InnerException.InnerException == null)
            {
                throw ex;
            }

            SqlException sqlExcepton = dbException.InnerException.InnerException as SqlException;

            if (sqlExcepton.Number == 2601 || sqlExcepton.Number == 2627) // unikalnosc danych w bazie
            {
                // The counter is passed down through each recursive call. The first failed save in
                // SaveOffer enters with 0 and retries. Failures then arrive with 1 and then 2, and
                // the third failure reaches 3 and throws. So at most three save attempts are made
                // in total.
                counter++;
                if (counter == 3)
                {
                    throw new Exception("Nie można zapisać oferty ze względu na brak unikalności danych.");
                }

                // The number is only rebuilt when the template number is actually taken. Otherwise
                // the same offer is simply saved again.
                if (_offerRepository.CheckIfOfferNumberFromTemplateUsed(offer.Id, offer.OfferNumberFromTemplate))
                {
                    var serialNumber = SetOfferNumber(offer);
                    offer.OfferNumberFromTemplate = GetOfferNumber(offer, serialNumber);
                }

                try
                {
                    return _offerRepository.SaveOffer(offer);
                }
                catch (Exception e)
                {
                    return HandleUpdateException(offer, e, counter);
                }
            }

            throw ex;
        }


        /// <summary>
        /// Reads the highest serial stored for the year of OfferDate and adds one. OfferDate must
        /// be set, or .Value throws. Only OfferNumber is changed here, and the serial is returned
        /// so that callers can build the template number from it.
        /// </summary>
        public int SetOfferNumber(Offer offer)
        {
            var serialNumber = _offerRepository.GetLastOfferNumber(offer.OfferDate.Value.Year) + 1;
            offer.OfferNumber = string.Format("{0}/{1}", serialNumber, offer.OfferDate.Value.Year);
            return serialNumber;
        }

        /// <summary>
        /// Offers in departments the current user does not belong to are dropped before mapping, so
        /// every result row has a department the user can see.
        /// </summary>
        public List<OfferGroupedByContactDTO> GetOffersForContractor(int contractorId)
        {
            var userDepartments = _depertmentService.GetDepartments(_loginService.CurrentUser.Id);
            var result = new List<OfferGroupedByContactDTO>();

            _offerRepository.GetOffersForContractor(contractorId)
                .Where(z => userDepartments.Select(w => w.Id).Contains(z.DeprtmentId))
                .ForEach(x => PrepareOfferResult(x, userDepartments, result));

            return result;
        }


        /// <summary>
        /// Works like GetOffersForContractor, but takes its filter criteria from the search event
        /// passed to the repository.
        /// </summary>
        public List<OfferGroupedByContactDTO> GetOffers(OfferForContractorSearchedEvent searchedEvent)
        {
            var userDepartments = _depertmentService.GetDepartments(_loginService.CurrentUser.Id);
            var result = new List<OfferGroupedByContactDTO>();

            _offerRepository.GetOffersForContractor(searchedEvent)
                .Where(z => userDepartments.Select(w => w.Id).Contains(z.DeprtmentId))
                .ForEach(x => PrepareOfferResult(x, userDepartments, result));

            return result;
        }

        /// <summary>
        /// Appends the row to the shared result list and fills DepartmentName only when the
        /// department is found in the list given.
        /// </summary>
        private static void PrepareOfferResult(Offer x, List<DepartmentDTO> depratments,
            List<OfferGroupedByContactDTO> result)
        {
            var offer = new OfferGroupedByContactDTO(x);
            var department = depratments.FirstOrDefault(y => y.Id == x.DeprtmentId);
            if (department != null)
            {
                offer.DepartmentName = department.DeprtmentName;
            }

            result.Add(offer);
        }

        /// <summary>
        /// The concrete DTO type comes from the print generator and must derive from
        /// OfferLocalizableDTO, because the "as" cast and the property writes that follow depend on
        /// it.
        /// </summary>
        public OfferLocalizableDTO MakeLocalizedOffer(Offer offer)
        {
            var localizedOffer =
                Activator.CreateInstance(printObjectsGenerator.GetOfferExtendedType()) as OfferLocalizableDTO;

            localizedOffer.Currency = offer.Currency;
            localizedOffer.PriceType = offer.PriceType;
            localizedOffer.OfferNumberFromTemplate = offer.OfferNumberFromTemplate;
            localizedOffer.OfferStatus = offer.OfferStatus != null ? offer.OfferStatus.Name : "";
            localizedOffer.OfferDate = offer.OfferDate;
            localizedOffer.Subject = offer.Subject;
            localizedOffer.ExpirationDate = offer.ExpirationDate;
            localizedOffer.Tags = offer.Tags;
            // The base price label is chosen from IsGrossPrice, so true gives "Brutto" and false
            // gives "Netto".
            localizedOffer.BasePrice = offer.IsGrossPrice ? "Brutto" : "Netto";
            localizedOffer.CurrencyRate = offer.CurrencyRate;
            localizedOffer.DeliveryDetailsSameAsContractorData = offer.DeliveryDetailsSameAsContractorData;
            localizedOffer.NoticeText = offer.NoticeText;
            localizedOffer.SummaryGrossPrice = offer.SummaryGrossPrice;
            localizedOffer.SummaryNetPrice = offer.SummaryNetPriceAfterDiscount;
            localizedOffer.ReferenceField = offer.ReferenceField;
            localizedOffer.DepartmentName = _depertmentService.GetDepartmentIdShortcut(offer.DeprtmentId);
            // The VAT total is derived as gross minus net after discount. For example, 123.00 −
            // 100.00 gives 23.00.
            localizedOffer.SummaryVatRate = offer.SummaryGrossPrice - offer.SummaryNetPriceAfterDiscount;
            localizedOffer.User = GetUserString(offer.OfferCreatorId);
            localizedOffer.IsContactSet = offer.ContactId != null;
            localizedOffer.IsContractorSet = offer.ContractorId != null;
            localizedOffer.Contact = offer.Contact != null ? this.MakeLocalizedContact(offer.Contact) : null;
            localizedOffer.DeliveryDetails = GetDeliveryDetails(offer);
            // The contractor is looked up in the full contractor list. First throws when
            // ContractorId refers to a contractor that is not in that list.
            localizedOffer.Contractor = offer.ContractorId != null
                ? this.MakeLocalizedContractor(_contractorService.GetAllContractors()
                    .First(x => x.Id == (int)offer.ContractorId))
                : null;
            localizedOffer.Company = GetCompanyLocalizableDto();
            localizedOffer.Payment = GetPaymentLocalizableDto(offer);

            // Articles are set through reflection because the property is declared with the
            // generator's list type, which is not known at compile time.
            printObjectsGenerator.GetOfferExtendedType().GetProperty("Articles")
                .SetValue(localizedOffer, MakeLocalizedOfferArticles(offer.Articles));

            // Runs after every base field is filled, so the generator's extra fields can use or
            // replace those values.
            printObjectsGenerator.FillOfferPrintObject(localizedOffer, offer);

            return localizedOffer;
        }

        /// <summary>
        /// Falls back in stages. With no payment register it returns an empty DTO. If the register
        /// is not found, only the payment type is returned. With BankAccountId 0 there are no bank
        /// details. If the bank account row is missing, a new empty DTO is returned, which also
        /// drops the type and the register name.
        /// </summary>
        public PaymentLocalizableDTO GetPaymentLocalizableDto(Offer offer)
        {
            if (offer.PaymentRegister == null)
            {
                return new PaymentLocalizableDTO();
            }

            var payment = new PaymentLocalizableDTO();
            payment.PaymentType = offer.PaymentTypeName;
            var paymentRegister = _paymentRegisterService.GetCashRegistryForUserById((int)offer.PaymentRegister);
            if (paymentRegister != null)
            {
                payment.PaymentRegister = paymentRegister.Name;
            }
            else
            {
                return payment;
            }

            if (paymentRegister.BankAccountId == 0)
            {
                return payment;
            }

            // Bank accounts are read through a short-lived trade context opened just for this
            // lookup and disposed after it.
            using (TradeDbContext ctx = new TradeDbContext())
            {
                var bankAccount =
                    ctx.BankAccounts.FirstOrDefault(x => x.BankAccountId == paymentRegister.BankAccountId);
                if (bankAccount == null)
                {
                    return new PaymentLocalizableDTO();
                }

                var bank = new BankLocalizableDTO()
                {
                    Name = bankAccount.BankName,
                    AccountNumber = bankAccount.AccountNumber,
                    Currency = bankAccount.Currency,
                    Swift = bankAccount.SWIFT
                };
                payment.BankDetails = bank;
            }

            return payment;
        }

        /// <summary>
        /// Takes the first company record returned, so at least one company is expected to exist.
        /// </summary>
        public CompanyLocalizableDTO GetCompanyLocalizableDto()
        {
            var company = _companyService.GetFullCompanyData().FirstOrDefault();
            return new CompanyLocalizableDTO()
            {
                Adress = new AdressLocalizableDTO()
                {
                    City = company.Address.City,
                    PostalCode = company.Address.PostCode,
                    Street = GetCompanyStreet(company.Address),
                },
                Name = company.Name,
                Nip = company.Nip
            };
        }

        /// <summary>
        /// Joins street and house number with a space, and adds the apartment after a slash only
        /// when there is one. For example, "S", "12" and "4" give "S 12/4", and an empty apartment
        /// gives "S 12".
        /// </summary>
        public string GetCompanyStreet(PrilaDex.Company.Interfaces.DTO.Address adress)
        {
            var street = adress.Street + " " + adress.HouseNo;
            if (!string.IsNullOrEmpty(adress.ApartmentNo))
            {
                street += "/" + adress.ApartmentNo;
            }

            return street;
        }

        /// <summary>
        /// An id of 0 means no creator was recorded, so an empty string is returned without
        /// querying the user repository.
        /// </summary>
        public string GetUserString(int id)
        {
            if (id == 0)
            {
                return string.Empty;
            }

            var user = _userRepository.GetById(id);
            return user.FirstName + " " + user.Surname;
        }

        /// <summary>
        /// If the delivery address is marked the same as the contractor's, it is built from the
        /// contractor, or left empty when there is no contractor. Otherwise offer.DeliveryDetails
        /// must be non-null, because its fields are read directly.
        /// </summary>
        public DeliveryDetailsLocalizableDTO GetDeliveryDetails(Offer offer)
        {
            if (offer.DeliveryDetailsSameAsContractorData)
            {
                if (offer.ContractorId == null)
                {
                    return new DeliveryDetailsLocalizableDTO();
                }

                return GetContractorAdressWithName((int)offer.ContractorId);
            }

            return new DeliveryDetailsLocalizableDTO()
            {
                Name = offer.DeliveryDetails.Name,
                Street = offer.DeliveryDetails.Street + " " + offer.DeliveryDetails.StreeNumber,
                Town = offer.DeliveryDetails.Town,
                Country = offer.DeliveryDetails.Country,
                PostalCode = offer.DeliveryDetails.PostalCode
            };
        }

        /// <summary>
        /// Reuses the formatted contractor address from GetContractorAdress and adds the
        /// contractor's name from the service. Country is not copied across.
        /// </summary>
        public DeliveryDetailsLocalizableDTO GetContractorAdressWithName(int id)
        {
            AdressLocalizableDTO conntractorAdress = GetContractorAdress(id);
            string name = _contractorService.GetContractorName(id);
            return new DeliveryDetailsLocalizableDTO()
            {
                Name = name, PostalCode = conntractorAdress.PostalCode, Street = conntractorAdress.Street,
                Town = conntractorAdress.City
            };
        }

        /// <summary>
        /// Builds the same "street house/flat" form as GetCompanyStreet, here from the contractor's
        /// fields.
        /// </summary>
        public AdressLocalizableDTO GetContractorAdress(int contractorId)
        {
            ContractorDTO contractor = _contractorService.GetContractor(contractorId);
            string street = string.Empty;
            string postalCode = contractor.PostalCode;
            string town = contractor.Town;
            string country = contractor.Country;
            street += contractor.Street + " " + contractor.HouseNumber;
            if (!string.IsNullOrEmpty(contractor.FlatNumber))
            {
                street += "/" + contractor.FlatNumber;
            }

            return new AdressLocalizableDTO()
            {
                City = town,
                PostalCode = postalCode,
                Street = street,
                Country = country
            };
        }

        private ContractorLocalizableDTO MakeLocalizedContractor(ContractorDTO contractor)
        {
            return new ContractorLocalizableDTO()
            {
                Name = contractor.Name,
                EvidenceNumber = contractor.EvidenceNumber,
                Adress = GetContractorAdress(contractor.Id),
                Shortcut = contractor.Shortcut,
            };
        }

        /// <summary>
        /// The list and article types are only known at runtime, so items are added by calling the
        /// list's Add method through reflection. Each article's concrete type must derive from
        /// OfferArticleLocalizableDTO.
        /// </summary>
        private object MakeLocalizedOfferArticles(ICollection<OfferArticle> articles)
        {
            var type = printObjectsGenerator.GetListArticleExtendedType();
            var list = Activator.CreateInstance(printObjectsGenerator.GetListArticleExtendedType());
            var articleType = type.GetMethod("Add");
            foreach (var item in articles)
            {
                var offerArticle =
                    Activator.CreateInstance(printObjectsGenerator.GetArticleExtendedType()) as
                        OfferArticleLocalizableDTO;
                offerArticle.OrdinalNumber = item.OrdinalNumber;
                offerArticle.ArticleCode = item.ArticleCode;
                offerArticle.NonCatalogArticleName = item.NonCatalogArticleName;
                offerArticle.PriceType = item.PriceType;
                offerArticle.PriceListPrice = item.PriceListPrice;
                offerArticle.Price = item.Price;
                offerArticle.Quantity = item.Quantity;
                offerArticle.DiscountPercent = item.DiscountPercent;
                offerArticle.ValueBeforDiscount = item.ValueBeforDiscount;
                offerArticle.DiscountAmount = item.DiscountAmount;
                offerArticle.UnitOfMeasurement = item.UnitOfMeasurement != null ? item.UnitOfMeasurement : null;
                offerArticle.ValueAfterDiscount = item.ValueAfterDiscount;
                offerArticle.ValueGross = item.ValueGross;
                offerArticle.PlannedCompletionDate = item.PlannedCompletionDate;
                offerArticle.ValueVAT = item.ValueVAT;
                offerArticle.ValueNet = item.ValueNet;
                // The VAT rate name is looked up by VatRateId and left null when no rate in the
                // list has that id.
                offerArticle.VatRate = _offerArticleService.GetVatRatesList()
                    .FirstOrDefault(x => x.Id == item.VatRateId) != null
                    ? _offerArticleService.GetVatRatesList().FirstOrDefault(x => x.Id == item.VatRateId).Name
                    : null;
                offerArticle.QuantityCompleted = item.QuantityCompleted;
                // Runs after the base fields are copied, so the generator can add or change fields
                // on each article.
                printObjectsGenerator.FillOfferArticlePrintObject(offerArticle, item);
                articleType.Invoke(list, new object[] { offerArticle });
            }

            return list;
        }


        /// <summary>
        /// Only connections marked IsDefault are searched for the default phone and e-mail. Either
        /// phone connection type counts, and the first match wins. Connections in the result still
        /// lists the content of every connection, default or not.
        /// </summary>
        private ContactLocalizableDTO MakeLocalizedContact(Contact contact)
        {
            List<Connection> connections = contact.Connections != null
                ? contact.Connections.Where(x => x.IsDefault).ToList()
                : new List<Connection>();

            var phoneNumber = new Connection();
            var email = new Connection();
            if (connections != null)
            {
                phoneNumber = connections.FirstOrDefault(x =>
                    x.ConnectionType == ConnectionType.Phone || x.ConnectionType == ConnectionType.PhoneNumber);
                email = connections.FirstOrDefault(x => x.ConnectionType == ConnectionType.Email);
            }

            return new ContactLocalizableDTO()
            {
                CompanyName = contact.Contractor,
                Notice = contact.Notice != null ? contact.Notice.Text : string.Empty,
                Connections = contact.Connections != null
                    ? contact.Connections.Select(x => x.Content).ToList()
                    : new List<string>(),
                Contractor = contact.Contractor,
                Nip = contact.Nip,
                Address = MakeLocalizedAddress(contact.Address),
                LastName = contact.LastName,
                FirstName = contact.FirstName,
                Owner = _usersService.GetUserLoginById(contact.OwnerId),
                Position = contact.Position,
                Tags = contact.Tags,
                WwwAddress = contact.WwwAddress,
                DefaultEmail = email != null ? email.Content : string.Empty,
                DefaultPhoneNumber = phoneNumber != null ? phoneNumber.Content : string.Empty
            };
        }

        /// <summary>
        /// Formats the address like the other address helpers. The address must be non-null,
        /// because its fields are read directly.
        /// </summary>
        private AdressLocalizableDTO MakeLocalizedAddress(Contacts.BusinessLayer.Model.Address address)
        {
            var street = address.Street + " " + address.BuildingNumber;
            if (!string.IsNullOrEmpty(address.FlatNumber))
            {
                street += "/" + address.FlatNumber;
            }

            return new AdressLocalizableDTO()
            {
                City = address.Town,
                PostalCode = address.PostalCode,
                Street = street,
                Country = address.Country
            };
        }

        public void SaveOfferPositionsWithOrderPositions(List<OfferArticle> orderDtoArticles)
        {
            _offerRepository.SaveOfferPositionsWithOrderPositions(orderDtoArticles);
        }

        /// <summary>
        /// Builds the template-based number and returns it without changing the offer. If no serial
        /// is passed, the next yearly serial is computed but not stored. The company prefix stays 0
        /// when the offer has no contractor. Department data and the current user's login are also
        /// passed to the numbering service.
        /// </summary>
        public string GetOfferNumber(Offer offer, int? serialNumberParam = null)
        {
            int departmentCompanyPrefix = 0;
            if (offer.ContractorId != null)
            {
                departmentCompanyPrefix = _contractorService.GetIDFkById((int)offer.ContractorId);
            }

            var serialNumber = serialNumberParam ??
                               _offerRepository.GetLastOfferNumber(offer.OfferDate.Value.Year) + 1;
            var template = _offerRepository.GetOfferNumberTemplate();
            var departmentCode = _depertmentService.GetDepartmentCode(offer.DeprtmentId);
            var departmentShortcut = _depertmentService.GetDepartmentIdName(offer.DeprtmentId);
            return NumerationService.GenerateDocumentNumber(template, serialNumber, _loginService.CurrentUser.Login,
                offer.OfferDate.Value, false, offer.Currency, departmentShortcut, departmentCode,
                departmentCompanyPrefix);
        }

        /// <summary>
        /// Keeps the existing serial, taken as the part of OfferNumber before the first slash
        /// ("42/…" gives 42). It then rebuilds only the template number. OfferNumber must start
        /// with an integer, or int.Parse throws.
        /// </summary>
        private void RegenerateOfferNumber(Offer offer)
        {
            var serialNumber = int.Parse(offer.OfferNumber.Split('/')[0]);
            offer.OfferNumberFromTemplate = GetOfferNumber(offer, serialNumber);
        }

        /// <summary>
        /// Loads the offer and then attaches its note, which is stored separately under document
        /// kind 667.
        /// </summary>
        public Offer GetOfferById(int id)
        {
            var offer = _offerRepository.GetOfferById(id);
            offer.NoticeText = documentNoticesService.GetNoteForDocument(id, 667);
            return offer;
        }

        public bool IsUserConnected(int id)
        {
            return _offerRepository.IsUserConnected(id);
        }

        public List<Offer> GetAllOffersWithDependantEntities()
        {
            return _offerRepository.GetAllOffersWithDependantEntities();
        }

        /// <summary>
        /// Attachments are read under the same document kind 667 that SaveOffer writes them with.
        /// </summary>
        public List<OfferAttachment> GetAttachmentsForOffer(int offerId)
        {
            return MapAttachmentsCollection(attachmentsService.GetAttachmentsForDocument(offerId, 667));
        }

        private List<OfferAttachment> MapAttachmentsCollection(List<DocumentAttachment> list)
        {
            return list.Select(x => MapAttachmet(x)).ToList();
        }

        public OfferAttachment GetAttachmentWithBinaryById(int id)
        {
            var attachment = attachmentsService.GetAttachmentWithBinaryById(id);
            return MapAttachmet(attachment);
        }

        private OfferAttachment MapAttachmet(PrilaDex.Handel.Interfaces.DTO.DocumentAttachment hmAttachment)
        {
            var offerAttachment = new OfferAttachment();
            offerAttachment.Id = hmAttachment.Id;
            offerAttachment.FileName = hmAttachment.FileName;
            offerAttachment.File = hmAttachment.File;
            offerAttachment.AddTime = hmAttachment.AddTime;
            offerAttachment.UserId = hmAttachment.UserId;
            offerAttachment.UserInfo = hmAttachment.UserInfo;
            offerAttachment.Description = hmAttachment.Description;
            offerAttachment.TemporaryFilePath = hmAttachment.TemporaryFilePath;
            offerAttachment.State = MapState(hmAttachment.State);
            return offerAttachment;
        }

        /// <summary>
        /// Translates the trade-module attachment state into the contacts-module state. Any value
        /// not listed throws ArgumentException.
        /// </summary>
        private ObjectState MapState(PrilaDex.Handel.BusinessLayer.Enums.ObjectState state)
        {
            switch (state)
            {
                case PrilaDex.Handel.BusinessLayer.Enums.ObjectState.Untouched:
                    return ObjectState.Unchanged;
                case PrilaDex.Handel.BusinessLayer.Enums.ObjectState.Added:
                    return ObjectState.New;
                case PrilaDex.Handel.BusinessLayer.Enums.ObjectState.Deleted:
                    return ObjectState.Deleted;
                case PrilaDex.Handel.BusinessLayer.Enums.ObjectState.Modified:
                    return ObjectState.Modified;
                default:
                    throw new ArgumentException();
            }
        }

        public List<int> GetOffersIdWithArticleId(int articleId)
        {
            return _offerRepository.GetOffersIdWithArticleId(articleId);
        }

        public List<int> GetOffersIdWithArticleCode(string code)
        {
            return _offerRepository.GetOffersIdWithArticleCode(code);
        }

        public List<int> GetOffersWithValue(decimal? valueFrom, decimal? valueTo)
        {
            return _offerRepository.GetOffersWithValue(valueFrom, valueTo);
        }

        /// <summary>
        /// Removes all the given offers but publishes a single event carrying the first id, or 0
        /// when the sequence is empty.
        /// </summary>
        public void RemoveOffers(IEnumerable<int> ids)
        {
            _offerRepository.RemoveOffers(ids);
            _eventAggregator.GetEvent<PubSubEvent<OfferRemovedEvent>>()
                .Publish(new OfferRemovedEvent(ids.FirstOrDefault()));
        }

        public void SaveOfferNumberTemplate(string numberTemplate)
        {
            _offerRepository.SaveOfferNumberTemplate(numberTemplate);
        }

        public int GetLastOfferNumber(int year)
        {
            return _offerRepository.GetLastOfferNumber(year);
        }

        public void SaveNewTags(List<dynamic> list)
        {
            _offerRepository.SaveNewTags(list);
        }

        public List<string> GetAllTags()
        {
            return _offerRepository.GetAllTags();
        }

        public string GetOfferNumberTemplate()
        {
            return _offerRepository.GetOfferNumberTemplate();
        }

        /// <summary>
        /// The removal event is published right away, not deferred to a transaction as in
        /// SaveOffer.
        /// </summary>
        public void RemoveOffer(int id)
        {
            _offerRepository.RemoveOffer(id);
            _eventAggregator.GetEvent<PubSubEvent<OfferRemovedEvent>>().Publish(new OfferRemovedEvent(id));
        }

        public List<int> GetOrderPositionForOfferPosition(int offerId, int offerPositionId)
        {
            return _offerRepository.GetOrderPositionForOfferPosition(offerId, offerPositionId);
        }
    }
}
