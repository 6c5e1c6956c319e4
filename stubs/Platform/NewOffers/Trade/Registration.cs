// Stand-in for the trade platform's own registrations (the Handel modules of the Forte desktop register their
// repositories, services and document view models in the shell's container): the host (the start, the tests) calls
// Register once, before the CRM module registers its types. The BasUpdate channel and the document notes and attachments
// are registered by the host beside it (start/Contacts.cs, the tests' ContactsHost).
namespace PrilaDex.Handel.ApplicationLayer
{
  using PrilaDex.Common.Interfaces.CardIndex;
  using PrilaDex.Company.Interfaces.Services;
  using PrilaDex.Handel.ApplicationLayer.Interfaces;
  using PrilaDex.Handel.ApplicationLayer.Interfaces.Reports;
  using PrilaDex.Handel.ApplicationLayer.Services;
  using PrilaDex.Handel.ApplicationLayer.ViewModels;
  using PrilaDex.Handel.Core.Interfaces.Repositories.Contractors;
  using PrilaDex.Handel.Core.Interfaces.Repositories.Products;
  using PrilaDex.Handel.Dal;
  using PrilaDex.Handel.Interfaces.Metadata.Services;
  using PrilaDex.Handel.Interfaces.Providers;
  using PrilaDex.Handel.Interfaces.Repositories;
  using PrilaDex.Handel.Interfaces.Repositories.Pricing;
  using PrilaDex.Handel.Interfaces.Repositories.WorkParameters;
  using PrilaDex.Handel.Interfaces.Services;
  using PrilaDex.Handel.Interfaces.Services.Documents;
  using PrilaDex.Handel.Interfaces.Services.Reports;
  using PrilaDex.Handel.Interfaces.TalsazoInterop;
  using PrilaDex.Handel.Interfaces.ViewModels;
  using PrilaDex.Users.Interfaces.Services;
  using Unity;
  using Unity.Lifetime;

  public static partial class TradeDocumentsPlatform
  {
    public static void Register(IUnityContainer container)
    {
      container.RegisterType<IPermissionsManager, PermissionsManager>(new ContainerControlledLifetimeManager());
      if (!container.IsRegistered<ICardIndexLastViewedItemsRepository>())
      {
        container.RegisterType<ICardIndexLastViewedItemsRepository, CardIndexLastViewedItemsRepository>(new ContainerControlledLifetimeManager());
      }

      if (!container.IsRegistered<ICompanyDataService>())
      {
        container.RegisterType<ICompanyDataService, CompanyDataService>(new ContainerControlledLifetimeManager());
      }

      container.RegisterType<ICashRegistryRepository, CashRegistryRepository>();
      container.RegisterType<IPaymentFormRepository, PaymentFormRepository>();
      container.RegisterType<IFieldLookupRepository, FieldLookupRepository>();
      container.RegisterType<ICurrenciesRepository, CurrenciesRepository>();
      container.RegisterType<ICountryRepository, CountryRepository>();
      container.RegisterType<ICityRepository, CityRepository>();
      container.RegisterType<IAdditionalFieldsRepository, AdditionalFieldsRepository>();
      container.RegisterType<ISellingPriceTypesRepository, SellingPriceTypesRepository>();
      container.RegisterType<IWorkParametersRepository, WorkParametersRepository>();
      container.RegisterType<IProductRepository, ProductRepository>();
      container.RegisterType<IVatRatesRepository, VatRatesRepository>();
      container.RegisterType<IUoMRepository, UoMRepository>();
      container.RegisterType<IContractorRepository, ContractorRepository>();
      container.RegisterType<IContractorPostOfficeAddressesRepository, ContractorPostOfficeAddressesRepository>();

      container.RegisterType<ITalsazoDocumentCalculator, TalsazoDocumentCalculator>();
      container.RegisterType<ITalsazoContextManager, TalsazoContextManager>();
      container.RegisterType<ITalsazoCurrencyManager, TalsazoCurrencyManager>();
      container.RegisterType<ITalsazoOrderFactory, TalsazoOrderFactory>();
      container.RegisterType<ITalsazoNavigator, TalsazoNavigator>(new ContainerControlledLifetimeManager());
      container.RegisterType<ITalsazoPositionManager, TalsazoPositionManager>(new ContainerControlledLifetimeManager());
      container.RegisterType<ITalsazoAmountToWordsConverter, TalsazoAmountToWordsConverter>();
      container.RegisterType<IDocumentRelatedDataInfoService, DocumentRelatedDataInfoService>();
      container.RegisterType<IDiscountService, DiscountService>();
      container.RegisterType<IDocumentPositionPermissionsProvider, DocumentPositionPermissionsProvider>();
      container.RegisterType(typeof(IPositionRecalculationChooser<>), typeof(PositionRecalculationChooser<>));

      container.RegisterType<IDynamicColumnService, DynamicColumnService>();
      container.RegisterType(typeof(IPrintReportObjectsGenerator<,>), typeof(PrintReportObjectsGenerator<,>));
      container.RegisterType<ITradeDbContextFactory, TradeDbContextFactory>();
      container.RegisterType<IReportTemplateService, ReportTemplateService>();
      container.RegisterType<IHMFCardIndexFeaturesSwitch, HMFCardIndexFeaturesSwitch>();

      container.RegisterType(typeof(IDocumentContractorAndDeliveryDataViewModel<>), typeof(DocumentContractorAndDeliveryDataViewModel<>));
      container.RegisterType(typeof(IDocumentAdditionalFieldsViewModel<>), typeof(DocumentAdditionalFieldsViewModel<>));
      container.RegisterType<IVatRatesViewModel, VatRatesViewModel>();
    }
  }
}
