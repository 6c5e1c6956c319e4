/*
 * Wraps one offer position for editing. The constructor copies an ISalePositionDTO into the
 * inherited backing fields and derives the list price and the before and after discount values.
 * OnCollectData turns the current state back into an OfferPositionDTO and appends it to the
 * document DTO. GetThisAsOfferArticle maps the same state onto an OfferArticle tied to the master
 * offer's id. Validation adds a price warning ahead of the base checks, and recalculation requests
 * are tagged with the Offer document base type.
 */
namespace Contacts.ApplicationLayer.ViewModels.NewOffers
{
    using global::Contacts.BusinessLayer.DTOs.NewOffer;
    using global::Contacts.BusinessLayer.Model;
    using PrilaDex.Common.Wpf.Validation.ErrorInformation;
    using PrilaDex.Forte.Handel.Sale.ViewModels.Common.Details;
    using PrilaDex.Handel.Interfaces.DTO.Positions;
    using PrilaDex.Handel.Interfaces.DTO.Pricings;
    using PrilaDex.HandelBusinessLayer.Enums;

    public class OfferDocumentPositionViewModel : CommonSalePositionViewModel<IOfferDocumentDTO>
    {
        /// <summary>
        /// Both flags start true, so the VAT rate and the unit of measurement stay editable until a
        /// caller turns them off; their setters raise change notifications even when the value is
        /// unchanged.
        /// </summary>
        private bool canEditVatRate = true;
        private bool canEditUnitOfMeasurement = true;

        /// <summary>
        /// Leaves every field at its default; the document-based constructor below is the one that
        /// loads a stored position.
        /// </summary>
        public OfferDocumentPositionViewModel()
        {
        }

        public OfferDocumentPositionViewModel(IOfferDocumentDTO dto, ISalePositionDTO positionDto)
        {
            this.id = positionDto.Id;
            this.ordinalNumber = positionDto.OrdinalNumber;
            this.productId = positionDto.ProductId;
            this.productCode = positionDto.ProductCode;
            this.productDescription = positionDto.ProductDescription;
            this.unitOfMeasurement = positionDto.UnitOfMeasurement;
            this.quantity = positionDto.Quantity;
            this.positionSellingPriceTypeId = positionDto.PriceTypeId;
            this.price = positionDto.Price;
            this.discountPercent = positionDto.DiscountPercent;
            this.discountAmount = positionDto.DiscountAmountInCurrency;
            this.valueNet = positionDto.ValueNet;
            this.valueVat = positionDto.ValueVat;
            this.valueGross = positionDto.ValueGross;
            // A zero list price falls back to the position price: PriceListPriceInCurrency 0 and
            // Price 12.50 give priceListPrice 12.50, while StartPrice below still receives the raw
            // 0.
            this.priceListPrice = positionDto.PriceListPriceInCurrency != 0m
                ? positionDto.PriceListPriceInCurrency
                : this.price;
            this.StartPrice = positionDto.PriceListPriceInCurrency;
            this.vatRateId = positionDto.VatRateId;
            this.isReverseCharge = positionDto.ReverseCharge;
            this.productInfo = positionDto.Product;
            // Uses the derived list price, not Price: a list price of 12.50 and a quantity of 4
            // give 50.
            this.valueBeforDiscount = this.priceListPrice * this.quantity;
            // Only IsGross equal to true picks the gross value; false and null both pick the net
            // value.
            this.valueAfterDiscount = dto.IsGross == true ? this.valueGross : this.ValueNet;
        }

        public bool CanEditVatRate
        {
            get => this.canEditVatRate;

            set
            {
                this.canEditVatRate = value;
                this.OnPropertyChanged(nameof(this.CanEditVatRate));
            }
        }

        public bool CanEditUnitOfMeasurement
        {
            get => this.canEditUnitOfMeasurement;

            set
            {
                this.canEditUnitOfMeasurement = value;
                this.OnPropertyChanged(nameof(this.CanEditUnitOfMeasurement));
            }
        }

        protected override void OnCollectData(IOfferDocumentDTO dto)
        {
            // Base collection runs first, then exactly one OfferPositionDTO is appended per call,
            // so calling this twice on the same dto adds the position twice.
            base.OnCollectData(dto);

            var position = new OfferPositionDTO
            {
                Id = this.Id,
                OrdinalNumber = this.OrdinalNumber,
                ProductId = this.ProductId,
                ProductCode = this.ProductCode,
                ProductDescription = this.ProductDescription,
                UnitOfMeasurement = this.UnitOfMeasurement,
                Quantity = this.Quantity,
                PriceTypeId = this.PositionSellingPriceTypeId,
                Price = this.Price,
                DiscountPercent = this.DiscountPercent,
                ValueVat = this.ValueVat,
                ValueAfterDiscount = this.ValueAfterDiscount,
                ValueBeforDiscount = this.ValueBeforDiscount,
                DiscountAmountInCurrency = this.DiscountAmount,
                ValueNet = this.ValueNet,
                ValueGross = this.ValueGross,
                PriceListPriceInCurrency = this.PriceListPrice,
                VatRateId = this.VatRateId,
                ReverseCharge = this.IsReverseCharge,
                DynamicFields = this.DynamicFields,
                ExtraData = this.ExtraData
            };

            dto.Positions.Add(position);
        }

        public void RecalculateConversionFactor()
        {
            // Falls back to 1 when there is no product info or the product returns no factor for
            // the current unit.
            this.ConversionFactor = this.ProductInfo?.GetUoMConversionFactor(this.UnitOfMeasurement) ?? 1m;
        }

        /// <summary>
        /// Empty body, so a VAT rate change on this position updates no VAT register.
        /// </summary>
        public override void UpdateVatRegister(int oldVatRateId, int newVatRateId)
        {
        }

        public override void SetDocumentBaseType(PositionRecalculationRequest request)
        {
            // A null request is ignored rather than raising.
            if (request != null)
            {
                request.DocumentBaseType = DocumentBaseTypeEnum.Offer;
            }
        }

        public OfferArticle GetThisAsOfferArticle()
        {
            // Reads the backing fields directly. A null Id or master offer Id becomes 0, and the
            // product code goes into ArticleCode.
            return new OfferArticle
            {
                Id = this.Id.GetValueOrDefault(),
                ArticleId = this.productId,
                OfferId = this.MasterViewModel.Id.GetValueOrDefault(),
                ArticleCode = this.productCode,
                ProductDescription = this.productDescription,
                UnitOfMeasurement = this.unitOfMeasurement,
                Quantity = this.quantity,
                PriceTypeId = this.positionSellingPriceTypeId,
                Price = this.price,
                ValueGross = this.valueGross,
                ValueVAT = this.valueVat,
                ValueNet = this.valueNet,
                VatRateId = this.vatRateId.Value,
                OrdinalNumber = this.ordinalNumber,
                ReverseCharge = this.isReverseCharge,
                DiscountAmount = this.discountAmount,
                DiscountPercent = this.discountPercent,
                PriceListPriceInCurrency = this.priceListPrice
            };
        }

        /// <summary>
        /// Always true, so every price change is accepted.
        /// </summary>
        public override bool ValidateOnPriceChange() => true;

        protected override void OnValidate(IErrorInfoAppender errorInfoAppender)
        {
            // The warning is attached to Price before base validation adds its own results.
            if (this.IsPriceSmallerThanBasePrice)
            {
                errorInfoAppender.UpdatePropertyWarning(nameof(this.Price), "Cena sprzedaży towaru jest mniejsza od jego ceny bazowej");
            }

            base.OnValidate(errorInfoAppender);
        }
    }
}
