/*
 * Builds a Service from an Article by copying, one by one, every property the two product kinds
 * share, so a product can be moved between the two types without losing its VAT, unit, pricing or
 * audit data.
 */
using System;
using PrilaDex.HandelBusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Interfaces;

namespace PrilaDex.HandelBusinessLayer.Converters
{
    /// <summary>
    /// Reprezentuje konwerter zmieniający obiekt klasy Articles na Service.
    /// </summary>
    public class ArticleToServiceConverter : IProductConverter<Article, Service>
    {
        #region Public_Methods

        /// <summary>
        /// Metoda służąca do konwersji objektu klasy Artykuł na obiekt klasy Usługa.
        /// </summary>
        /// <param name="article">Artykuł, którego dane należy przekonwertować</param>
        /// <returns></returns>
        public Service Convert(Article article)
        {
            // The initializer runs after the parameterless Service constructor and reads the
            // Article properties in the listed order, so a null article throws
            // NullReferenceException on the first read. Service's AdditionalUoM1 and
            // AdditionalUoM2 setters rename the object they receive to Dodatkowa1 and Dodatkowa2
            // and throw on null, so the article must supply both units. Service members not
            // listed, such as ReverseCharge and ApplyVat50Deduction, keep the values a fresh
            // Service starts with.
            var result = new Service()
            {
                AccountingParameterType = article.AccountingParameterType,
                AdditionalUoM1 = article.AdditionalUoM1,
                AdditionalUoM2 = article.AdditionalUoM2,
                AgriculturalPromotionFundId = article.AgriculturalPromotionFundId,
                Barcode = article.Barcode,
                CatalogId = article.CatalogId,
                ConversionFactorUoMDef = article.ConversionFactorUoMDef,
                CreatedBy = article.CreatedBy,
                CreationDate = article.CreationDate,
                CurrencyPriceParameters = article.CurrencyPriceParameters,
                DefaultUnitOfMeassure = article.DefaultUnitOfMeassure,
                FiscalName = article.FiscalName,
                FkAccount = article.FkAccount,
                Flag = article.Flag,
                FullNameId = article.FullNameId,
                Id = article.Id,
                Info = article.Info,
                IsActive = article.IsActive,
                IsPriceNegotiable = article.IsPriceNegotiable,
                JPK_V7 = article.JPK_V7,
                Kind = article.Kind,
                KindId = article.KindId,
                ModificationDate = article.ModificationDate,
                ModifiedBy = article.ModifiedBy,
                Name = article.Name,
                PCN = article.PCN,
                PKWiU = article.PKWiU,
                PriceRecalculationMethod = article.PriceRecalculationMethod,
                Prices = article.Prices,
                Rounding = article.Rounding,
                SaleMethod = article.SaleMethod,
                Shortcut = article.Shortcut,
                Super = article.Super,
                SupplyTemplate = article.SupplyTemplate,
                Tag = article.Tag,
                UnitOfMeassure = article.UnitOfMeassure,
                UnitOfMeassureDef = article.UnitOfMeassureDef,
                VatRate = article.VatRate,
                VatRateId = article.VatRateId
            };
            // The parameterless Service constructor is used here, so the ProductType.Service stamp
            // that the flat-view constructor writes into ProductFlatView.Type does not happen on
            // this path.
            return result;
        }

        #endregion
    }
}
