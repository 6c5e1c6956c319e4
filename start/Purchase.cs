namespace Forte.Start
{
  using System;
  using System.Data;
  using System.Linq;
  using System.Threading.Tasks;
  using PrilaDex.App.Interfaces;
  using PrilaDex.App.Interfaces.DTO;
  using PrilaDex.App.Interfaces.DynamicDataAccess;
  using PrilaDex.App.Interfaces.Repositories;
  using PrilaDex.Common.Interfaces;
  using PrilaDex.Common.Interfaces.CardIndex;
  using PrilaDex.Common.Interfaces.UserSettings;
  using PrilaDex.Handel.ApplicationLayer.Interfaces;
  using PrilaDex.Handel.ApplicationLayer.Services;
  using PrilaDex.Handel.Core.Interfaces.Repositories.Orders;
  using PrilaDex.Handel.Interfaces;
  using PrilaDex.Handel.Interfaces.Providers;
  using PrilaDex.Handel.Interfaces.Services;
  using PrilaDex.Handel.Interfaces.TalsazoInterop;
  using PrilaDex.Navigation.Interfaces;
  using PrilaDex.Users.Interfaces.Services;
  using Unity;
  using Unity.Lifetime;

  /// <summary>Strona aplikacji dla modułu zakupu: usługi platformy, które moduł rozwiązuje, i polecenie logon.</summary>
  public partial class Shell
  {
    private void RegisterPurchasePlatform()
    {
      Container.RegisterType<CommandRegistry>(new ContainerControlledLifetimeManager());
      Container.RegisterType<ShellNavigator>(new ContainerControlledLifetimeManager());
      Container.RegisterFactory<IShellNavigator>(c => c.Resolve<ShellNavigator>());
      Container.RegisterInstance<IAppNavigator>(new CardIndexViewHost(this));
      Container.RegisterInstance<ICardIndexPositionsNavigator>(new CardIndexViewHost(this));
      Container.RegisterType<ILoginService, LoginService>(new ContainerControlledLifetimeManager());
      Container.RegisterType<IShowMessage, ShowMessageService>(new ContainerControlledLifetimeManager());
      Container.RegisterType<ICardIndexMenuOperationsRegister, CardIndexMenuOperationsRegister>(new ContainerControlledLifetimeManager());
      Container.RegisterType<ICardIndexFormsNavigator, CardIndexFormsNavigator>(new ContainerControlledLifetimeManager());
      Container.RegisterType<IPermissionsCacheManager, PermissionsCacheManager>(new ContainerControlledLifetimeManager());
      Container.RegisterType<ITalsazoNavigator, TalsazoNavigator>(new ContainerControlledLifetimeManager());
      Container.RegisterType<ITalsazoContextManager, TalsazoContextManager>(new ContainerControlledLifetimeManager());
      Container.RegisterType<HMFCardIndexFeaturesSwitch>(new ContainerControlledLifetimeManager());
      Container.RegisterFactory<IHMFCardIndexFeaturesSwitch>(c => c.Resolve<HMFCardIndexFeaturesSwitch>());
      Container.RegisterFactory<ICardIndexViewSelector>(c => c.Resolve<HMFCardIndexFeaturesSwitch>());
      Container.RegisterType<IDocumentTypeRepository, DocumentTypeRepository>(new ContainerControlledLifetimeManager());
      Container.RegisterType<ICardIndexLastViewedItemsRepository, CardIndexLastViewedItemsRepository>(new ContainerControlledLifetimeManager());
      Container.RegisterType<IKsefInvoiceImportEksportService, KsefInvoiceImportEksportService>(new ContainerControlledLifetimeManager());
      Container.RegisterType<NewDocumentHelper>(new ContainerControlledLifetimeManager());
      Container.RegisterType<IUserSettingsService, UserSettingsService>(new ContainerControlledLifetimeManager());
      Container.RegisterType<IDynamicDataRepository, DynamicDataRepository>();
      Container.RegisterType<IColumnDescriptionNavigator, ColumnDescriptionNavigator>();

      Commands["logon"] = args =>
      {
        var login = args.FirstOrDefault();
        Print(((LoginService)Container.Resolve<ILoginService>()).LogOn(login)
          ? "Zalogowano: " + login + "."
          : "Nie ma użytkownika " + login + ".");
      };
      AddNavigationCommands();
    }

    /// <summary>
    /// Okno powłoki dla widoków kartotek: widoki są WPF (pod Mono nie powstają), więc pokazuje to, co pokazałaby siatka
    /// widoku: wiersze źródła kartoteki zarejestrowanego dla widoku SQL o nazwie widoku, w widocznych kolumnach.
    /// </summary>
    private class CardIndexViewHost : IAppNavigator, ICardIndexPositionsNavigator
    {
      private readonly Shell shell;

      public CardIndexViewHost(Shell shell)
      {
        this.shell = shell;
      }

      public Task<T> ShowViewAsync<T>(Func<T> createView, OpenViewParams openViewParams)
      {
        shell.Print("Widok: " + openViewParams.Title + " (" + openViewParams.ViewType + ")");
        var view = default(T);
        try
        {
          view = createView();
        }
        catch (Exception ex)
        {
          shell.Print("  Widok WPF nie powstaje tutaj: " + (ex.InnerException ?? ex).Message);
        }

        shell.PrintCardIndex(openViewParams.ViewType.Split('.').Last(), null);
        return Task.FromResult(view);
      }

      public void ShowCardIndexPositionsView<TView>(string title, CardIndexCommandParam param)
      {
        shell.Print("Widok: " + title + " (" + typeof(TView).FullName + ")");
        var documents = param?.Sources.Select(Convert.ToInt32).ToList();
        shell.PrintCardIndex(typeof(TView).Name,
          row => documents == null || documents.Count == 0 || documents.Contains(Convert.ToInt32(row["Super"])));
      }
    }

    /// <summary>Wypisuje wiersze źródła kartoteki zarejestrowanego dla widoku SQL o podanej nazwie.</summary>
    public void PrintCardIndex(string viewName, Func<DataRow, bool> filter)
    {
      foreach (var registration in Container.Registrations.Where(r => r.RegisteredType.IsGenericType
        && r.RegisteredType.GetGenericTypeDefinition() == typeof(ICardIndexQueryableSource<>)))
      {
        var source = Container.Resolve(registration.RegisteredType);
        if ((string)registration.RegisteredType.GetProperty("ViewName").GetValue(source) != viewName)
        {
          continue;
        }

        var columns = ((System.Collections.Generic.IList<ColumnDescriptionDTO>)registration.RegisteredType
          .GetProperty("ColumnsDescriptions").GetValue(source)).Where(c => c.IsVisible).ToList();
        var rows = ((IQueryable)registration.RegisteredType.GetProperty("Query").GetValue(source)).Cast<DataRow>()
          .Where(r => filter == null || filter(r)).ToList();
        Print("  " + string.Join(" | ", columns.Select(c => c.HeaderText)));
        foreach (var row in rows)
        {
          Print("  " + string.Join(" | ", columns.Select(c => row[c.FieldName])));
        }

        Print("  wierszy: " + rows.Count);
        return;
      }

      Print("  Brak źródła kartoteki dla widoku " + viewName + ".");
    }
  }
}
