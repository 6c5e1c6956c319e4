/*
 * Keeps the platform service objects as shell properties and registers each under its interface,
 * so the shell and the modules share the same instances. After module initialization,
 * PostInitializeModules calls PostInitialize on modules in IModulesContainer and prints licence
 * codes, company-adding options, licensing state, required licences, functionality uses and OLE
 * modules. logon and logoff wrap the administration log-on and log-off around LoginService.
 * RelationsChange reports functionality-permission relations as a diff against the previous call.
 */
namespace Forte.Start
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lorvomex.Common.Application;
  using Lorvomex.Common.Defs;
  using OnlineLicencing.Interfaces;
  using OnlineLicencing.SQL.ApplicationLayer;
  using PrilaDex.Administration.Interfaces;
  using PrilaDex.App.Interfaces;
  using PrilaDex.Common.Interfaces;
  using PrilaDex.Database.Interfaces;
  using PrilaDex.Handel.Interfaces;
  using PrilaDex.Users.Interfaces.Services;
  using Unity;

  /// <summary>Usługi platformy (zastępniki ze stubs/Platform), które moduły pobierają z kontenera, i polecenia sesji.</summary>
  public partial class Shell
  {
    /// <summary>
    /// String forms of the relations seen at the last RelationsChange call; the first call
    /// therefore counts every relation as added.
    /// </summary>
    private List<string> printedRelations = new List<string>();

    public ModulesContainer ModulesContainer { get; } = new ModulesContainer();

    public LoginService LoginService { get; } = new LoginService();

    public DatabaseManager DatabaseManager { get; } = new DatabaseManager();

    public LicencingManager LicencingManager { get; } = new LicencingManager();

    public FunctionalitiesUseManager FunctionalitiesUseManager { get; } = new FunctionalitiesUseManager();

    public FunctionalityPermissionsProvider FunctionalityPermissionsProvider { get; } = new FunctionalityPermissionsProvider();

    public RegisteredModulesService RegisteredModulesService { get; } = new RegisteredModulesService();

    public AddCompanyConfiguration AddCompanyConfiguration { get; } = new AddCompanyConfiguration();

    private void RegisterPlatformServices()
    {
      Container.RegisterInstance<IModulesContainer>(ModulesContainer);
      // These three instances are created here and not kept on the shell.
      Container.RegisterInstance<ILicencesAdminApp>(new LicencesAdminApp());
      Container.RegisterInstance<IRuntimeContext>(new RuntimeContext());
      Container.RegisterInstance<IRegisteredModulesProvider>(new RegisteredModulesProvider());
      Container.RegisterInstance<ILoginService>(LoginService);
      Container.RegisterInstance<IDatabaseManager>(DatabaseManager);
      Container.RegisterInstance<ILicencingManager>(LicencingManager);
      Container.RegisterInstance<IFunctionalitiesUseManager>(FunctionalitiesUseManager);
      Container.RegisterInstance<IFunctionalityPermissionsProvider>(FunctionalityPermissionsProvider);
      Container.RegisterInstance<IRegisteredModulesService>(RegisteredModulesService);
      Container.RegisterInstance<IAddCompanyConfiguration>(AddCompanyConfiguration);

      // Without an argument, the operating system user name is used as the login.
      Commands["logon"] = args => LogOn(args.Length > 0 ? args[0] : Environment.UserName);
      Commands["logoff"] = args => LogOff();
    }

    /// <summary>Po OnInitialized modułów: PostInitialize na wszystkim, co zarejestrowało się w IModulesContainer.</summary>
    private void PostInitializeModules()
    {
      // ToList takes a snapshot first, so modules added to the container during PostInitialize are
      // not visited.
      foreach (var module in ModulesContainer.Modules.OfType<IPostInitializableModule>().ToList())
      {
        module.PostInitialize();
      }

      // Both providers are optional; their lines are printed only if something registered them.
      if (Container.IsRegistered<IModuleLicenceCodeProvider>())
      {
        var codeProvider = Container.Resolve<IModuleLicenceCodeProvider>();
        Print("Kod modułu: " + codeProvider.ModuleCode + ", kod licencji: " + codeProvider.ModuleLicenceCode);
        if (Container.IsRegistered<IRegisteredModuleToLicenceRelationProvider>())
        {
          Print("Licencja " + codeProvider.ModuleLicenceCode + " należy do modułu " + Container
            .Resolve<IRegisteredModuleToLicenceRelationProvider>().GetModuleCodeForLicenceCode(codeProvider.ModuleLicenceCode));
        }
      }

      Print("Dodawanie firmy: operacje [" + string.Join(", ", AddCompanyConfiguration.AddCompanyAvailableOperations) +
            "], opcja firmy licencjonowanej " + (AddCompanyConfiguration.CompanyLicencedOptionVisible ? "widoczna" : "ukryta"));
      Print("Licencjonowanie online: " + (FTemporaryOnlineLicencing.Settings.Online ? "włączone" : "wyłączone"));
      Print("Wymagane licencje: " +
            string.Join("; ", LicencingManager.RequiredLicences.Select(p => p.Key + " (" + string.Join(", ", p.Value) + ")")));
      Print("Użycie funkcjonalności: " + string.Join("; ", FunctionalitiesUseManager.FunctionalityUses.Select(u => u.Key + "/" + u.Value)));
      Print("Moduły OLE: " + string.Join("; ", RegisteredModulesService.Modules.Select(m => m.Code + " " + m.Name)));
      // false prints only counts here, without listing each relation as added.
      Print(RelationsChange(false));
      Print(Describe(LicencingManager.VerifyRequiredLicences()));
    }

    private void LogOn(string login)
    {
      // The administration log-on runs first, so the platform's firm log-on has happened before
      // LoginService logs in; relations and licences are then checked again.
      AdministrationLogOn(login);
      Print(Describe(LoginService.LogOn(login)));
      Print(RelationsChange(true));
      Print(Describe(LicencingManager.VerifyRequiredLicences()));
    }

    private void LogOff()
    {
      // LoginService logs off first; the administration log-off closes the company database at the
      // end.
      Print(Describe(LoginService.LogOff()));
      Print(RelationsChange(true));
      AdministrationLogOff();
    }

    /// <summary>Relacje funkcjonalności z uprawnieniami: dodane i usunięte od poprzedniego wypisania, liczba na funkcjonalność.</summary>
    private string RelationsChange(bool listChanges)
    {
      var relations = FunctionalityPermissionsProvider.GetAllRelations().ToList();
      var now = relations.Select(r => r.ToString()).ToList();
      // Except works on distinct strings; for example, previous {A,B} and now {B,C} give +1 -1,
      // razem 2, while duplicate relations count once in the diff but fully in razem.
      var added = now.Except(printedRelations).ToList();
      var removed = printedRelations.Except(now).ToList();
      // Replaced after the diff so that the next call compares against this state.
      printedRelations = now;
      // Relations are grouped by the key LicenceCode/FunctionalityCode and sorted by it, so the
      // summary order is stable.
      var byFunctionality = relations.GroupBy(r => r.LicenceCode + "/" + r.FunctionalityCode).OrderBy(g => g.Key)
        .Select(g => g.Key + ": " + g.Count());
      var text = "Relacje funkcjonalności z uprawnieniami: +" + added.Count + " -" + removed.Count + ", razem " + now.Count + " (" +
                 string.Join(", ", byFunctionality) + ")";
      if (listChanges)
      {
        text += string.Concat(added.Select(r => Environment.NewLine + "  dodana " + r))
                + string.Concat(removed.Select(r => Environment.NewLine + "  usunięta " + r));
      }

      return text;
    }

    private static string Describe(IResult result)
    {
      // A success shows only the name; a failure gets CResult.Describe's full text.
      return result.Success ? result.Name + ": OK" : CResult.Describe(result);
    }
  }
}
