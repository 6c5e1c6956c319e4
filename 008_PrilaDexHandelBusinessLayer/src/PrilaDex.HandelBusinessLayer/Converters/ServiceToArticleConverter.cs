/*
 * Builds an Article from a Service by copying, one by one, every property the two product kinds
 * share; it mirrors the Article-to-Service converter field for field.
 */
using System;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Interfaces;

namespace PrilaDex.HandelBusinessLayer.Converters
{
    /// <summary>
    /// Reprezentuje konwerter zmieniający obiekt klasy Service na Article.
    /// </summary>
    internal class ServiceToArticleConverter : IProductConverter<Service, Article>
    {
        #region Public_Methods

        /// <summary>
        /// Metoda służąca do konwersji objektu klasy Usługa na obiekt klasy Artykuł.
        /// </summary>
        /// <param name="service">Usługa, której dane należy przekonwertować</param>
        /// <returns></returns>
        public Article Convert(Service service)
        {
            // A null service throws NullReferenceException on the first property read.
            // AdditionalUoM1 and AdditionalUoM2 come from Service's own instance fields, which
            // start as units named Dodatkowa1 and Dodatkowa2 rather than from ProductFlatView. The
            // service's ReverseCharge and ApplyVat50Deduction are not read, so they are not
            // carried over to the Article.
            var result = new Article()
            {
                AccountingParameterType = service.AccountingParameterType,
                AdditionalUoM1 = service.AdditionalUoM1,
                AdditionalUoM2 = service.AdditionalUoM2,
                AgriculturalPromotionFundId = service.AgriculturalPromotionFundId,
                Barcode = service.Barcode,
                CatalogId = service.CatalogId,
                ConversionFactorUoMDef = service.ConversionFactorUoMDef,
                CreatedBy = service.CreatedBy,
                CreationDate = service.CreationDate,
                CurrencyPriceParameters = service.CurrencyPriceParameters,
                DefaultUnitOfMeassure = service.DefaultUnitOfMeassure,
                FiscalName = service.FiscalName,
                FkAccount = service.FkAccount,
                Flag = service.Flag,
                FullNameId = service.FullNameId,
                Id = service.Id,
                Info = service.Info,
                IsActive = service.IsActive,                
                IsPriceNegotiable = service.IsPriceNegotiable,
                JPK_V7 = service.JPK_V7,
                Kind = service.Kind,
                KindId = service.KindId,
                ModificationDate = service.ModificationDate,
                ModifiedBy = service.ModifiedBy,
                Name = service.Name,
                PCN = service.PCN,
                PKWiU = service.PKWiU,
                PriceRecalculationMethod = service.PriceRecalculationMethod,
                Prices = service.Prices,
                Rounding = service.Rounding,
                SaleMethod = service.SaleMethod,
                Shortcut = service.Shortcut,
                Super = service.Super,
                SupplyTemplate = service.SupplyTemplate,
                Tag = service.Tag,
                UnitOfMeassure = service.UnitOfMeassure,
                UnitOfMeassureDef = service.UnitOfMeassureDef,
                VatRate = service.VatRate,
                VatRateId = service.VatRateId, 
            };
            // The Article is returned as built, with no check that the copied values are
            // consistent with one another.
            return result;
        }

        #endregion
    }
}
