/*
 * Builds the flat report objects used to print an offer, starting from either the offer editor's
 * view model or a stored Offer entity. Position lists are copied field by field from view model
 * rows or from OfferArticle records. The offer header mapping pulls in two lookups: the creator's
 * contact data from IUserTeleContactRepository and the contact owner's login from the users
 * service. The private contact and creator mappers are reached only through
 * MapOfferToDtoForReport, and each mapper returns new objects without changing its input.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.ApplicationLayer.ViewModels.NewOffers;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.DTOs.NewOffer.Report;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.DTO;
using Contacts.Interfaces.Repositories;
using PrilaDex.Handel.BusinessLayer.DTO.Report;

namespace Contacts.ApplicationLayer.Managers
{
    public static class OfferMappingHelper
    {
        /// <summary>
        /// Copies each view model position in the order of Positions. VatRateName is not filled
        /// here, unlike in the OfferArticle overload below. An empty Positions collection gives an
        /// empty list.
        /// </summary>
        internal static IEnumerable<PositionDtoForReport> MapOfferPositionsViewmodelToDtoForReport(
            OfferDocumentPositionsViewModel positionsViewModel)
        {
            var list = new List<PositionDtoForReport>();
            foreach (var item in positionsViewModel.Positions)
            {
                var position = new PositionDtoForReport
                {
                    ValueVat = item.ValueVat,
                    ValueNet = item.ValueNet,
                    ValueGross = item.ValueGross,
                    Price = item.Price,
                    PriceListPrice = item.PriceListPrice,
                    Quantity = item.Quantity,
                    ProductCode = item.ProductCode,
                    ProductName = item.ProductName,
                    ProductDescription = item.ProductDescription,
                    ValueAfterDiscount = item.ValueAfterDiscount,
                    OrdinalNumber = item.OrdinalNumber,
                    Id = item.Id,
                    UnitOfMeasurement = item.UnitOfMeasurement,
                    DiscountAmount = item.DiscountAmount
                };
                list.Add(position);
            }
            return list;
        }

        /// <summary>
        /// Builds the report header for an offer. Currency falls back to "PLN" when empty, the net
        /// summary takes the after-discount value, and SummaryVatRate takes ValueVatPLN.
        /// IsContactSet is true only when a contractor-and-receiver record exists without a
        /// ContractorId and a contact is attached.
        /// </summary>
        internal static OfferDtoForReport MapOfferToDtoForReport(Offer offer, IUsersService userService, IUserTeleContactRepository userTeleContactRepository)
        {
            // The creator lookup may find no user; the creator mapper turns a null result into
            // empty strings.
            var userTeleContact = userTeleContactRepository.GetById(offer.OfferCreatorId);
            var offerReportDto = new OfferDtoForReport
            {
                Subject = offer.Subject,
                Currency = string.IsNullOrEmpty(offer.Currency) ? "PLN" : offer.Currency,
                CurrencyRate = offer.CurrencyRate,
                DeliveryDetailsSameAsContractorData = offer.DeliveryDetailsSameAsContractorData,
                ExpirationDate = offer.ExpirationDate,
                NoticeText = offer.NoticeText,
                OfferDate = offer.OfferDate,
                OfferNumberFromTemplate = offer.OfferNumberFromTemplate,
                OfferStatus = offer.OfferStatus?.Name,
                PriceType = offer.PriceType,
                ReferenceField = offer.ReferenceField,
                SummaryGrossPrice = offer.SummaryGrossPrice,
                SummaryNetPrice = offer.SummaryNetPriceAfterDiscount,
                SummaryVatRate = offer.ValueVatPLN,
                Contact = offer.Contact == null ? null : MapContactToDtoForReport(offer.Contact, userService),
                IsContactSet = offer.OfferContractorAndReceiver != null
                                   && !offer.OfferContractorAndReceiver.ContractorId.HasValue
                               && offer.Contact != null,
                PaymentTypeName = offer.PaymentTypeName,
                OfferCreator = MapUserToCreatorDto(userTeleContact)
            };
            return offerReportDto;
        }

        /// <summary>
        /// Flattens a contact and its address into report fields. Address is dereferenced without a
        /// check, so the contact must have one.
        /// </summary>
        private static ContactDtoForReport MapContactToDtoForReport(Contact contact, IUsersService userService)
        {
            // Only connections flagged IsDefault are searched for the default phone and email; a
            // null Connections collection is treated as empty.
            List<Connection> connectionsToMap = contact.Connections != null ? contact.Connections.Where(x => x.IsDefault).ToList() : new List<Connection>();

            // These placeholders stay in place when there are no default connections, and their
            // Content is then mapped as it is. When defaults exist but none matches a type,
            // FirstOrDefault gives null and the field becomes an empty string.
            var phoneNumberDefault = new Connection();
            var emailDefault = new Connection();

            if (connectionsToMap.Any())
            {
                // Either a cell or a stationary number qualifies, whichever appears first among
                // the defaults.
                phoneNumberDefault = connectionsToMap.FirstOrDefault(x => x.ConnectionType == ConnectionType.CellPhoneNumber || x.ConnectionType == ConnectionType.StationaryPhoneNumber);
                emailDefault = connectionsToMap.FirstOrDefault(x => x.ConnectionType == ConnectionType.Email);
            }

            // Owner is the login name resolved from OwnerId through the users service, with one
            // call per mapped contact.
            var ownerName = userService.GetUserLoginById(contact.OwnerId);
            // Connections here lists the Content of every connection in collection order, not just
            // the defaults. Notice becomes an empty string when the contact has none.
            return new ContactDtoForReport
            {
                CompanyName = contact.Contractor,

                Notice = contact.Notice != null ? contact.Notice.Text : string.Empty,

                Connections = contact.Connections != null ? contact.Connections.Select(x => x.Content).ToList() : new List<string>(),

                Contractor = contact.Contractor,
                Nip = contact.Nip,

                City = contact.Address.Town,
                Country = contact.Address.Country,
                FlatNumber = contact.Address.FlatNumber,
                HouseNumber = contact.Address.BuildingNumber,
                PostalCode = contact.Address.PostalCode,
                Province = contact.Address.Province,
                Street = contact.Address.Street,

                LastName = contact.LastName,
                FirstName = contact.FirstName,
                Position = contact.Position,

                Tags = contact.Tags,

                WwwAddress = contact.WwwAddress,

                DefaultEmail = emailDefault != null ? emailDefault.Content : string.Empty,
                DefaultPhoneNumber = phoneNumberDefault != null ? phoneNumberDefault.Content : string.Empty,

                Owner = ownerName,
            };
        }

        /// <summary>
        /// A missing user yields a creator whose every field is an empty string rather than null.
        /// </summary>
        private static OfferCreatorDTO MapUserToCreatorDto(UserTeleContact userTeleContact)
        {
            return new OfferCreatorDTO
            {
                LoginName = userTeleContact != null ? userTeleContact.LoginName : string.Empty,
                FirstName = userTeleContact != null ? userTeleContact.FirstName : string.Empty,
                SecondName = userTeleContact != null ? userTeleContact.SecondName : string.Empty,
                Surname = userTeleContact != null ? userTeleContact.Surname : string.Empty,
                Telephone1 = userTeleContact != null ? userTeleContact.Telephone1 : string.Empty,
                Telephone2 = userTeleContact != null ? userTeleContact.Telephone2 : string.Empty,
                Telephone3 = userTeleContact != null ? userTeleContact.Telephone3 : string.Empty,
                Email1 = userTeleContact != null ? userTeleContact.Email1 : string.Empty,
                Email2 = userTeleContact != null ? userTeleContact.Email2 : string.Empty
            };
        }

        /// <summary>
        /// Maps stored offer articles sorted by OrdinalNumber, so the report lists rows 1, 2, 3
        /// whatever the collection order. VatRateName holds the text of VatRateId, so an id of 5
        /// becomes "5".
        /// </summary>
        internal static IEnumerable<PositionDtoForReport> MapOfferPositionsViewmodelToDtoForReport(
            ICollection<OfferArticle> articles)
        {
            var positions = new List<PositionDtoForReport>();
            foreach (var article in articles.OrderBy(s => s.OrdinalNumber).ToList())
            {
                var position = new PositionDtoForReport
                {
                    ValueVat = article.ValueVAT,
                    ValueNet = article.ValueNet,
                    ValueGross = article.ValueGross,
                    Price = article.Price,
                    PriceListPrice = article.PriceListPrice,
                    Quantity = article.Quantity,
                    ProductCode = article.ArticleCode,
                    ProductName = article.ArticleName,
                    ProductDescription = article.ProductDescription,
                    ValueAfterDiscount = article.ValueAfterDiscount,
                    OrdinalNumber = article.OrdinalNumber,
                    Id = article.Id,
                    UnitOfMeasurement = article.UnitOfMeasurement,
                    DiscountAmount = article.DiscountAmount,
                    VatRateName = article.VatRateId.ToString()
                };
                positions.Add(position);
            }
            return positions;
        }
    }
}
