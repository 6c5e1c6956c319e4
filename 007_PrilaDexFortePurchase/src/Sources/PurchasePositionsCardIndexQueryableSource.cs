/*
 * Builds the purchase-positions card index by passing the base class the view
 * "PurchasePositionsCardIndexView" and the classification GUIDs for the positions' additional
 * fields. Unlike the document source, it adds no columns and no per-user filter.
 */
using PrilaDex.App.Interfaces.DynamicDataAccess;
using PrilaDex.App.Interfaces.Repositories;
using PrilaDex.Common.SQL.DAL;
using PrilaDex.Forte.Handel.Purchase.Interfaces.DTO;
using PrilaDex.Handel.Interfaces.Consts;
using PrilaDex.Handel.Interfaces.Providers;
using PrilaDex.Users.Interfaces.Services;

namespace PrilaDex.Forte.Purchase.Module.Sources
{
    public class PurchasePositionsCardIndexQueryableSource : CardIndexQueryableSource<PurchasePositionsCardIndexDTO>
    {
        private readonly ILoginService loginService;
        /// <summary>
        /// The login service comes before the feature switch here, the reverse of the document
        /// source, so positional callers must follow this order.
        /// </summary>
        public PurchasePositionsCardIndexQueryableSource(
            IDynamicDataRepository dynamicDataRepository,
            IColumnDescriptionNavigator columnDescriptionNavigator,
            ILoginService loginService,
            IHMFCardIndexFeaturesSwitch cardIndexFeaturesSwitch)
            : base(dynamicDataRepository,
                  columnDescriptionNavigator,
                  cardIndexFeaturesSwitch,
                  "PurchasePositionsCardIndexView",
                  Clasifications.PurchaseDocumentsPositionsAdditionalFieldsClasificationDefinitionGuid,
                  Clasifications.PurchaseDocumentsPositionsAdditionalFieldsClasificationGuid)
        {
            this.loginService = loginService;
        }
    }
}
