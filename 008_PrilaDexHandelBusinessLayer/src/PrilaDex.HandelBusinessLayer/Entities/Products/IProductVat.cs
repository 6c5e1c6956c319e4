using System.Collections.Generic;
using PrilaDex.Handel.BusinessLayer.Entities.Products;
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using PrilaDex.HandelBusinessLayer.Enums;

namespace PrilaDex.HandelBusinessLayer.Entities.Products
{
    /// <summary>
    /// Interfejs definiuje podstawowe wartości w zakresie VAT obowiązujące towary.
    /// </summary>
    public interface IProductVat
        : IProductPriceEditPermissionsInfo
    {
        /// <summary>
        /// Identyfikator stawki VAT.
        /// </summary>
        int? VatRateId { get; set; }

        /// <summary>
        /// Stawka VAT dla produktu.
        /// </summary>
        VatRate VatRate { get; set; }

        /// <summary>
        /// Rozwinięcie klasyfikacji PKWiU.
        /// </summary>
        string PKWiU { get; set; }

        /// <summary>
        /// Rozwinięcie klasyfikacji PCN.
        /// </summary>
        string PCN { get; set; }

        /// <summary>
        /// Konto towaru.
        /// </summary>
        string FkAccount { get; set; }

        /// <summary>
        /// Typ parametru księgowań dla towaru.
        /// </summary>
        string AccountingParameterType { get; set; }

        /// <summary>
        /// Nazwa produktu do druku w urządzeniu fiskalnym.
        /// </summary>
        string FiscalName { get; set; }

        /// <summary>
        /// Jednostka miary dla produktu.
        /// </summary>
        string UnitOfMeassure { get; set; }

        /// <summary>
        /// Lista dodatkowych jednostek dla produktu.
        /// </summary>
        List<AdditionalUoM> AdditionalUoMs { get; }

        /// <summary>
        /// Identyfikator jednostki domyślnej dla produktu [Rekord, Jednostka pomocnicza 1, Jednostka pomocnicza 2]
        /// </summary>
        ProductUnitOfMeasure DefaultUnitOfMeassure { get; set; }

        /// <summary>
        /// Procentowy próg używany do zaokrąglania ilości przy sprzedaży
        /// </summary>
        short Rounding { get; set; }

        /// <summary>
        /// Obiekt definiujący cenę bazową produktu.
        /// </summary>
        BasePrice BasePrice { get; }

        /// <summary>
        /// Obiekty definiujące ceny indywidualne sprzedaży.
        /// </summary>
        IList<SellingPrice> SellingPrices { get; }

        /// <summary>
        /// Obiekt definiujący cenę zakupu w PLN.
        /// </summary>
        PurchasePlnPrice PurchasePlnPrice { get; }

        /// <summary>
        /// Obiekt definiujący cenę zakupu w walucie.
        /// </summary>
        PurchaseCurrencyPrice PurchaseCurrencyPrice { get; }

        /// <summary>
        /// Obiekt definiujący dodatkowe parametry ceny.
        /// </summary>
        AdditionalPriceParameter AdditionalPriceParameter { get; }

        /// <summary>
        /// Obiekt definiujący cło.
        /// </summary>
        Duty Duty { get; }

        /// <summary>
        /// Obiekt definiujący akcyzę.
        /// </summary>
        Excise Excise { get; }

        /// <summary>
        /// Mechanizm wskazuje, czy jest stosowana odwrócona stawka.
        /// 0 - wyłączony
        /// 1 - włączony
        /// </summary>
        short ReverseCharge { get; set; }
    }
}
