// Stand-in for the platform namespaces that the CRM's new-style offer files (005) import and take nothing from: each
// holds only an empty marker so that the imports resolve.
namespace PrilaDex.App.Interfaces.DTO.Approval
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.App.Interfaces.Entities
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Common.Application.Menu
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Common.Application.ViewModels
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Common.Extensions
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Common.Helpers
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Common.ViewModels
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Common.Wpf.ItemListBox
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Common.Wpf.OperationPanel
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Common.Wpf.Security
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.CompanyInteroperability.DTO
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.ApplicationLayer.EventAggregatorArgs
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.ApplicationLayer.Exceptions
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.ApplicationLayer.Interfaces.Documents
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.ApplicationLayer.Technical.Parameters
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.ApplicationLayer.ViewModels.ReminderIcons
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.ApplicationLayer.ViewModels.ReportSelection
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.BusinessLayer.DTO.VAT
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.BusinessLayer.Entities.Cache
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.BusinessLayer.Entities.SaleContext
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.BusinessLayer.Entities.Sales.Helpers
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.BusinessLayer.Entities.Sales.Validation
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.BusinessLayer.EntityHistory.Enums
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.BusinessLayer.Exceptions
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.BusinessLayer.Exceptions.Products
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.BusinessLayer.Utils
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.BusinessLayer.Utils.Report
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Events
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Events.Btl
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Events.DataDelivery
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Interfaces.BusinessLayer
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Interfaces.DTO.Contractors
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Interfaces.DTO.Products
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Interfaces.Repositories.AdditionalFields
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Interfaces.Repositories.Orders
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Interfaces.Repositories.Technical.Parameters
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Interfaces.Repositories.Trade
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Interfaces.Validation
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Interfaces.Validation.Normal
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Core.Services
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.DTO
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.DTO.AdditionalFields
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.DTO.Contractors
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.DTO.Documents
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.DTO.Gus
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.DTO.Products
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.DataPublishing.Core.Interfaces
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Enums
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.BackgroundWorkQueue
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.DBO.Clasifications
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.DTO.Dictionaries.Discounts
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.DataLimitations
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.DataPublishing
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.DictionaryLists.Settings
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.Enums
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.Print
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.PrintingAction
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.Repositories.Clasifications
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.Repositories.Departments
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.Repositories.FormPrinting
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.Repositories.Products
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.Repositories.SaleDocuments
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.Services.PriceRecalculation
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.Validation
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.Validation.VAT
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.ViewModels.Clasifications
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.ViewModels.DictionariesLists.Discounts
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.ViewModels.Operations
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.Interfaces.ViewModels.Products
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.ViewLayer.Menu.GlobalMenu
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Handel.ViewLayer.Resources
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.HandelBusinessLayer.Interfaces.Repositories.Trade
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.NwError.Handlers
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.NwError.Helpers
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.NwError.Logger
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.Roles.BusinessLayer.Entities
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.SYS.Hooks
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace PrilaDex.TradeDocumentApproval.BusinessLayer.Entities
{
  internal static class NewOffersNamespaceMarker
  {
  }
}

namespace Sage.Utils.Controls.Dialogs
{
  internal static class NewOffersNamespaceMarker
  {
  }
}
