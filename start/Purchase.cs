namespace Forte.Start
{
  using System;
  using System.Linq;
  using PrilaDex.App.Interfaces.DynamicDataAccess;
  using PrilaDex.App.Interfaces.Repositories;
  using PrilaDex.Common.Interfaces.CardIndex;
  using PrilaDex.Forte.Handel.Purchase.Interfaces.DTO;
  using PrilaDex.Handel.ApplicationLayer.Interfaces;
  using PrilaDex.Handel.ApplicationLayer.Services;
  using PrilaDex.Handel.Core.Interfaces.Repositories.Orders;
  using PrilaDex.Handel.Interfaces;
  using PrilaDex.Handel.Interfaces.Providers;
  using PrilaDex.Handel.Interfaces.Services;
  using PrilaDex.Navigation.Interfaces;
  using Unity;
  using Unity.Lifetime;

  /// <summary>
  /// Strona aplikacji dla modułu zakupu: usługi platformy, które moduł rozwiązuje (powłoka, logowanie, komunikaty, menu
  /// kartotek i ustawienia użytkownika są wspólne: Cloud.cs, Platform.cs, Contacts.cs; usługi Handlu - nawigator i kontekst
  /// Talsazo, przełączniki kartotek, ostatnio oglądane - rejestruje TradeDocumentsPlatform.Register, Contacts.cs).
  /// </summary>
  public partial class Shell
  {
    private void RegisterPurchasePlatform()
    {
      Container.RegisterInstance<ICardIndexPositionsNavigator>(new CardIndexPositionsHost(this));
      Container.RegisterType<ICardIndexFormsNavigator, CardIndexFormsNavigator>(new ContainerControlledLifetimeManager());
      Container.RegisterType<IPermissionsCacheManager, PermissionsCacheManager>(new ContainerControlledLifetimeManager());
      Container.RegisterType<ICardIndexViewSelector, HMFCardIndexFeaturesSwitch>();
      Container.RegisterType<IDocumentTypeRepository, DocumentTypeRepository>(new ContainerControlledLifetimeManager());
      Container.RegisterType<IKsefInvoiceImportEksportService, KsefInvoiceImportEksportService>(new ContainerControlledLifetimeManager());
      Container.RegisterType<NewDocumentHelper>(new ContainerControlledLifetimeManager());
      Container.RegisterType<IDynamicDataRepository, DynamicDataRepository>();
      Container.RegisterType<IColumnDescriptionNavigator, ColumnDescriptionNavigator>();
    }

    /// <summary>
    /// Okno powłoki dla kartoteki pozycji: widok jest WPF (pod Mono nie powstaje), więc pokazuje to, co pokazałaby siatka
    /// widoku: pozycje dokumentów z parametru polecenia, w widocznych kolumnach.
    /// </summary>
    private class CardIndexPositionsHost : ICardIndexPositionsNavigator
    {
      private readonly Shell shell;

      public CardIndexPositionsHost(Shell shell)
      {
        this.shell = shell;
      }

      public void ShowCardIndexPositionsView<TView>(string title, CardIndexCommandParam param)
      {
        shell.Print("Widok: " + title + " (" + typeof(TView).FullName + ")");
        var documents = param?.Sources.Select(Convert.ToInt32).ToList();
        shell.PrintCardIndex(typeof(TView).Name,
          row => documents == null || documents.Count == 0 || documents.Contains(((PurchasePositionsCardIndexDTO)row).Super));
      }
    }
  }
}
