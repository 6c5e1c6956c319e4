/*
 * Registers the platform services that the cloud document modules take from the container, and
 * adds shell commands for them. One ShellNavigator is registered under its own type and three
 * navigation interfaces, and one LorvomexCloudArchive under its own type and three archive
 * interfaces, so every consumer shares the same object. The archcompany command stores a cloud
 * company id, pdf shows an archived invoice by GUID, and the navigation commands are added last.
 */
namespace Forte.Start
{
  using System;
  using System.Linq;
  using Lorvomex.Business.Cloud.ViewLayer.Interfaces.Services;
  using Lorvomex.PL.Common.eArchive.API;
  using Lorvomex.PL.Common.eArchive.API.Interfaces;
  using PrilaDex.App.Interfaces;
  using PrilaDex.Common.Interfaces;
  using PrilaDex.Common.Interfaces.CardIndex;
  using PrilaDex.Common.Interfaces.DynamicDialogs;
  using PrilaDex.Common.Interfaces.UserSettings;
  using PrilaDex.Company.Interfaces;
  using PrilaDex.Company.Interfaces.Services;
  using PrilaDex.Navigation.Interfaces;
  using PrilaDex.Users.Interfaces.Services;
  using Unity;

  /// <summary>
  /// Strona aplikacji, część modułów dokumentów w chmurze (009): usługi platformy, które moduły dostają w konstruktorach,
  /// oraz polecenia logowania, zmiany powiązania firmy z chmurą (ArchCompanyId) i podglądu faktury z archiwum.
  /// </summary>
  public partial class Shell
  {
    private void StartCloud()
    {
      var shellNavigator = new ShellNavigator();
      Container.RegisterInstance(shellNavigator);
      Container.RegisterInstance<IShellNavigator>(shellNavigator);
      Container.RegisterInstance<IAppNavigator>(shellNavigator);
      Container.RegisterInstance<INavigationRegistry>(shellNavigator);
      Container.RegisterInstance<IApplicationInfo>(new ApplicationInfo(Settings.ProductLine));
      var companyDataService = new CompanyDataService();
      Container.RegisterInstance<ICompanyDataService>(companyDataService);
      Container.RegisterInstance<IDynamicDialogProvider>(new DynamicDialogProvider());
      var menuOperationsRegister = new CardIndexMenuOperationsRegister();
      Container.RegisterInstance(menuOperationsRegister);
      Container.RegisterInstance<ICardIndexMenuOperationsRegister>(menuOperationsRegister);
      Container.RegisterInstance<IUserSettingsService>(new UserSettingsService());
      var archive = new LorvomexCloudArchive();
      Container.RegisterInstance(archive);
      Container.RegisterInstance<ILorvomexCloudInvoiceFileService>(archive);
      Container.RegisterInstance<ILorvomexCloudInvoicesImportService>(archive);
      Container.RegisterInstance<ILorvomexSodInvoiceImportService>(archive);

      // With no argument, FirstOrDefault yields null, so ArchCompanyId is saved as null.
      Commands["archcompany"] = args => companyDataService.SaveCompanyData(new CompanyData { ArchCompanyId = args.FirstOrDefault() });
      // The display service is resolved when the command runs, after the modules have loaded; a
      // missing or malformed GUID throws, which the command loop reports, and Wait blocks until
      // the display finishes.
      Commands["pdf"] = args => Container.Resolve<ILorvomexCloudInvoicesDisplayUiService>().ShowInvoicePdfAsync(Guid.Parse(args[0])).Wait();
      // Must follow the ShellNavigator registration above, because the navigation commands resolve
      // it from the container.
      AddNavigationCommands();
    }
  }
}
