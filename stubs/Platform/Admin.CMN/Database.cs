// Stand-in for the Forte platform's module database registrations (PrilaDex.Database.Interfaces) and its service locator
// (Lorvomex.Common.Application.FServiceLocator): the platform's own module databases (here OnlineLicencing, the online
// licensing tables) are installed into the company database by their installers when a module asks for them; the
// installer records its batches in the company database's log and marks the module database installed (table
// ModuleDatabases: Module, Tables, Data). Installing the tables grants no licence.
namespace PrilaDex.Database.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;

  public partial interface IAdditionalParams
  {
    IDictionary<string, object> AdditionalParams { get; }
  }

  public partial class ModuleDatabaseInstallParams : IAdditionalParams
  {
    public ModuleDatabaseInstallParams()
      : this(new Dictionary<string, object>())
    {
    }

    public ModuleDatabaseInstallParams(IDictionary<string, object> additionalParams)
    {
      AdditionalParams = additionalParams;
    }

    public IDictionary<string, object> AdditionalParams { get; }
  }

  public partial interface IModuleDatabaseInstaller
  {
  }

  public partial interface IModuleDatabaseInstaller2 : IModuleDatabaseInstaller
  {
    void InstallDatabase(ModuleDatabaseInstallParams installParams);

    void InstallData(ModuleDatabaseInstallParams installParams);
  }

  public partial class ModuleDatabaseRegistration
  {
    public ModuleDatabaseRegistration(string moduleName, IModuleDatabaseInstaller databaseInstaller)
    {
      ModuleName = moduleName;
      DatabaseInstaller = databaseInstaller;
    }

    public string ModuleName { get; }

    public IModuleDatabaseInstaller DatabaseInstaller { get; }
  }

  public partial interface IModuleDatabaseRegistrationProvider
  {
    ModuleDatabaseRegistration GetModuleDatabaseRegistration(string moduleName);
  }

  /// <summary>Rejestracje baz danych modułów platformy.</summary>
  public partial class ModuleDatabaseRegistrationProvider : IModuleDatabaseRegistrationProvider
  {
    private readonly List<ModuleDatabaseRegistration> registrations = new List<ModuleDatabaseRegistration>
    {
      new ModuleDatabaseRegistration("OnlineLicencing", new PlatformModuleDatabaseInstaller("OnlineLicencing"))
    };

    public ModuleDatabaseRegistration GetModuleDatabaseRegistration(string moduleName)
    {
      return registrations.FirstOrDefault(r => string.Equals(r.ModuleName, moduleName, StringComparison.OrdinalIgnoreCase));
    }
  }

  /// <summary>Instalator bazy danych modułu platformy: struktury, potem dane (każde raz, ponownie tylko odnawia zapis).</summary>
  public partial class PlatformModuleDatabaseInstaller : IModuleDatabaseInstaller2
  {
    public PlatformModuleDatabaseInstaller(string moduleName)
    {
      ModuleName = moduleName;
    }

    public string ModuleName { get; }

    public void InstallDatabase(ModuleDatabaseInstallParams installParams)
    {
      Row().Set("Tables", true);
      CompanyDatabase.Current.Record(ModuleName, "InstallDatabase", "struktury bazy danych modułu " + ModuleName);
    }

    public void InstallData(ModuleDatabaseInstallParams installParams)
    {
      var row = Row();
      if (!row.Bool("Tables"))
      {
        throw new InvalidOperationException("Baza danych modułu " + ModuleName + " nie ma jeszcze struktur: nie można zainstalować danych.");
      }

      row.Set("Data", true);
      CompanyDatabase.Current.Record(ModuleName, "InstallData", "dane bazy danych modułu " + ModuleName);
    }

    private DataRow Row()
    {
      var table = CompanyTables.Get("ModuleDatabases", "Module", "Tables", "Data");
      var row = table.Rows().FirstOrDefault(r => r.Str("Module") == ModuleName);
      if (row == null)
      {
        row = table.NewRow();
        row.Set("Module", ModuleName);
        table.Rows.Add(row);
      }

      return row;
    }
  }
}

namespace Lorvomex.Common.Application
{
  using System;
  using System.Collections.Generic;
  using PrilaDex.Database.Interfaces;

  /// <summary>Usługi platformy dostępne modułom (po typie kontraktu).</summary>
  public static partial class FServiceLocator
  {
    private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>
    {
      { typeof(IModuleDatabaseRegistrationProvider), new ModuleDatabaseRegistrationProvider() }
    };

    public static T GetInstance<T>()
    {
      if (!services.TryGetValue(typeof(T), out var service))
      {
        throw new InvalidOperationException("Usługa " + typeof(T).Name + " nie jest zarejestrowana.");
      }

      return (T)service;
    }
  }
}
