/*
 * Builds the purchase-document card index. The base class gets the view "PurchaseCardIndexView"
 * and the classification GUIDs for the documents' additional fields. This class adds a hidden
 * UserId column, drops KSeF columns when the feature switch lacks that integration, and limits the
 * query to the logged-in user's rows.
 */
using PrilaDex.App.Interfaces.DynamicDataAccess;
using PrilaDex.App.Interfaces.Repositories;
using PrilaDex.Common.SQL.DAL;
using PrilaDex.Forte.Handel.Purchase.Interfaces.DTO;
using PrilaDex.Handel.Interfaces.Consts;
using PrilaDex.Handel.Interfaces.Providers;
using PrilaDex.Users.Interfaces.Services;
using System;
using System.Linq;

namespace PrilaDex.Forte.Purchase.Module.Sources
{
    public class PurchaseCardIndexQueryableSource : CardIndexQueryableSource<PurchaseCardIndexDTO>
    {
        private readonly ILoginService loginService;

        private IHMFCardIndexFeaturesSwitch CardIndexFeaturesSwitch => cardIndexFeaturesSwitch as IHMFCardIndexFeaturesSwitch;

        public PurchaseCardIndexQueryableSource(
            IDynamicDataRepository dynamicDataRepository,
            IColumnDescriptionNavigator columnDescriptionNavigator,
            IHMFCardIndexFeaturesSwitch cardIndexFeaturesSwitch,
            ILoginService loginService)
            : base(dynamicDataRepository,
                  columnDescriptionNavigator,
                  cardIndexFeaturesSwitch,
                  "PurchaseCardIndexView",
                  Clasifications.PurchaseDocumentsAdditionalFieldsClasificationDefinitionGuid,
                  Clasifications.PurchaseDocumentsAdditionalFieldsClasificationGuid)
        {
            this.loginService = loginService;
        }

        protected override void PrepareColumnsDescriptions()
        {
            // Added hidden and kept out of the search panel, so it can filter rows without being
            // shown. Skipped silently if the list is null.
            columnsDescriptions?.Add(new ColumnDescriptionDTO
            {
                FieldName = "UserId",
                FieldType = typeof(int),
                FieldTypeName = typeof(int).AssemblyQualifiedName,
                IsVisible = false,
                HeaderText = "Id użytkownika",
                IncludeInSerachPanel = false
            });

            if (CardIndexFeaturesSwitch is null || !CardIndexFeaturesSwitch.IsKSefIntegrationAvailable)
            {
                // Matching is a case-sensitive substring test on the header, so "Status KSeF" is
                // removed but "ksef" is not.
                columnsDescriptions?.RemoveAll(x => x.HeaderText.Contains("KSeF"));
            }

        }

        /// <summary>
        /// Rebuilt on each access, so the user id is read from the current login at query time.
        /// </summary>
        public override IQueryable Query => base.Query.AddCondition<DocType>(u => u.UserId.Equals(loginService.CurrentUser.Id));
    }

    public class DocType
    {
        public Int16 Type { get; set; }
        public int UserId { get; set; }
    }
}
