/*
 * Builds the administration side of the shell. At start it scans the assemblies beside the program
 * for concrete CModule subclasses that have a parameterless constructor, instantiates them, orders
 * them with CModule.OrderByDependencies and calls Prepare on each. The install, upgrade and
 * uninstall commands run through ProcessDatabase, which sets DatabaseManager.DatabaseProcessing
 * around the work and then raises the operation-changed event and prints the relation changes.
 * Install walks AdminModules in the sorted order, uninstall walks it in reverse, and upgrade
 * converts only the modules enabled in the company.
 */
namespace Forte.Start
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using Lorvomex.Common.Application;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.Users;
  using Lorvomex.Modules.Administration;
  using Lorvomex.Modules.DALPlugin.MSSQL;

  /// <summary>
  /// Strona administracji: moduły administracyjne zbudowanych części, uporządkowane wg zależności i przygotowane jak
  /// w aplikacji administracyjnej; polecenia install, upgrade WERSJA, uninstall, logon UŻYTKOWNIK, logoff.
  /// </summary>
  public partial class Shell
  {
    /// <summary>
    /// Starts empty and is replaced in StartAdministration by the dependency-ordered list; the
    /// install, upgrade and uninstall loops all rely on that order.
    /// </summary>
    public List<CModule> AdminModules { get; private set; } = new List<CModule>();

    /// <summary>Klasy modułów administracyjnych (pochodne ForteAdminModule / CModule) w zestawach obok programu.</summary>
    public static IEnumerable<Type> AdminModuleTypes()
    {
      var folder = AppDomain.CurrentDomain.BaseDirectory;
      // Files are sorted ordinally, so discovery and the input to OrderByDependencies do not
      // depend on the order the file system lists them.
      foreach (var file in Directory.GetFiles(folder, "*.dll").OrderBy(f => f, StringComparer.Ordinal))
      {
        Type[] types;
        try
        {
          types = Assembly.LoadFrom(file).GetTypes();
        }
        catch (ReflectionTypeLoadException ex)
        {
          // When only some types of an assembly fail to load, the loaded ones are kept; the failed
          // entries come back as null and are dropped.
          types = ex.Types.Where(t => t != null).ToArray();
        }
        catch (BadImageFormatException)
        {
          // Files that are not loadable .NET assemblies are skipped.
          continue;
        }

        foreach (var type in types.Where(IsAdminModule))
        {
          yield return type;
        }
      }
    }

    private static bool IsAdminModule(Type type)
    {
      try
      {
        // Excludes the two base classes themselves and any type Activator.CreateInstance could not
        // build without arguments; a TypeLoadException while inspecting a type rejects it.
        return typeof(CModule).IsAssignableFrom(type) && !type.IsAbstract && type != typeof(CModule) && type != typeof(ForteAdminModule)
          && type.GetConstructor(Type.EmptyTypes) != null;
      }
      catch (TypeLoadException)
      {
        return false;
      }
    }

    partial void StartAdministration()
    {
      // A configured connection string overrides the plugin's; when the settings have none, the
      // plugin keeps its current value.
      ForteAdminMSSQLServerDALPlugin.ConnectionString = Settings.ConnectionString ?? ForteAdminMSSQLServerDALPlugin.ConnectionString;
      FTemporaryOnlineLicencing.Settings.Online = Settings.OnlineLicencing;
      AdminModules = CModule.OrderByDependencies(AdminModuleTypes().Select(t => (CModule)Activator.CreateInstance(t)));
      foreach (var module in AdminModules)
      {
        PrintResult(module.Prepare());
      }

      Commands["install"] = args => ProcessDatabase(AdministrationInstall);
      // Without an argument the conversion starts from 0.0; malformed version text makes new
      // Version throw, and the command loop reports that.
      Commands["upgrade"] = args => ProcessDatabase(() => AdministrationUpgrade(new Version(args.Length > 0 ? args[0] : "0.0")));
      Commands["uninstall"] = args => ProcessDatabase(AdministrationUninstall);
    }

    /// <summary>Praca strony administracji na bazie firmy: DatabaseProcessing na jej czas, potem zmiana operacji dla ich subskrybentów.</summary>
    private void ProcessDatabase(Action work)
    {
      DatabaseManager.DatabaseProcessing = true;
      try
      {
        // The flag is cleared in finally, so a failing step cannot leave the database marked as
        // being processed.
        work();
      }
      finally
      {
        DatabaseManager.DatabaseProcessing = false;
      }

      // Reached only when work completes; an exception skips both the notification and the
      // relation print.
      PrintResult(FEKOperations.RaiseOperationChanged(this, new OperationChangedEventArgs()));
      Print(RelationsChange(true));
    }

    /// <summary>Instalacja modułów w kolejności zależności: skrypty bazy danych, potem instalacja biznesowa.</summary>
    public void AdministrationInstall()
    {
      foreach (var module in AdminModules)
      {
        PrintResult(module.InstallDatabase());
        PrintResult(module.Install());
      }
    }

    /// <summary>Konwersja modułów firmy (z zapisaną wersją) od podanej wersji (czteroczęściowej, jak w bazie) do wersji systemu, krok po kroku.</summary>
    public void AdministrationUpgrade(Version from)
    {
      from = new Version(from.Major, from.Minor, Math.Max(from.Build, 0), Math.Max(from.Revision, 0));
      FModulesVersions.GetEnabledModules(out var enabled);
      // Distinct is needed because ToDictionary throws on a repeated code; each enabled code maps
      // to a version record starting at from.
      var modules = enabled.Select(v => v.Code).Distinct().ToDictionary(code => code, code => (IModuleDataBaseVersion)new CModuleVersion(code, from));
      foreach (var result in FCompany.StartDBAndCompanyUpgrade(modules))
      {
        PrintResult(result);
      }

      // Module-specific upgrade steps run after the database and company upgrade, and only for
      // admin modules whose code is enabled.
      foreach (var module in AdminModules.Where(m => modules.ContainsKey(m.ModuleCode)))
      {
        foreach (var result in module.Upgrade(from))
        {
          PrintResult(result);
        }
      }
    }

    /// <summary>Deinstalacja: UninstallModule w odwrotnej kolejności, potem FinishUninstallModule.</summary>
    public void AdministrationUninstall()
    {
      // The reverse of the order used for install; every Uninstall call finishes before any
      // FinishUninstall starts.
      var reversed = Enumerable.Reverse(AdminModules).ToList();
      foreach (var module in reversed)
      {
        PrintResult(module.Uninstall());
      }

      foreach (var module in reversed)
      {
        PrintResult(module.FinishUninstall());
      }
    }

    /// <summary>Zalogowanie do firmy: zdarzenie FirmLoggedOn platformy.</summary>
    public void AdministrationLogOn(string user)
    {
      Print("Zalogowano do firmy: " + user);
      foreach (var result in FApplication.LogOnFirm(user))
      {
        PrintResult(result);
      }
    }

    public void AdministrationLogOff()
    {
      foreach (var result in FApplication.LogOffFirm())
      {
        PrintResult(result);
      }

      // The company database is closed only after the platform has handled the log-off.
      DatabaseManager.CloseDatabase(CompanyDatabase.Current.Data.DataSetName);
      Print("Wylogowano z firmy.");
    }

    public void PrintResult(IResult result)
    {
      // A null or empty result name prints as wynik.
      Print((string.IsNullOrEmpty(result.Name) ? "wynik" : result.Name) + ": " + (result.Success ? "OK" : "BŁĄD"));
      foreach (var error in result.Errors)
      {
        Print("  błąd: " + error.Message);
      }

      foreach (var warning in result.Warnings)
      {
        Print("  ostrzeżenie: " + warning.Message);
      }
    }
  }
}
