// Stand-in for the Forte platform's application and company services that the administration modules call:
// Lorvomex.Common.Application (FApplication firm log-on/log-off events, FConfigDB config entries), Lorvomex.Common.Defs
// (FCompany's company-upgrade event, FModulesVersions registered module versions), Lorvomex.Common.Subjects.* (the
// contractors' and employees' classification and default dimension attributes), PrilaDex.Functionality (licensed
// functionalities' operations). State in the company database's tables Config, ModulesVersions, DefaultDimAttrs and
// FunctionalityOperations.
namespace Lorvomex.Common.Application
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;

  public static partial class FApplication
  {
    public static event ResultEventHandler<EventArgs> FirmLoggedOn;

    public static event ResultEventHandler<EventArgs> FirmLoggedOff;

    /// <summary>Użytkownik zalogowany do firmy (null, gdy nikt).</summary>
    public static string CurrentUser { get; private set; }

    /// <summary>Logowanie do firmy: wywołuje zdarzenie FirmLoggedOn u każdego subskrybenta i zbiera wyniki.</summary>
    public static IList<IResult> LogOnFirm(string user)
    {
      CurrentUser = user;
      return Raise(FirmLoggedOn, EventArgs.Empty);
    }

    public static IList<IResult> LogOffFirm()
    {
      var results = Raise(FirmLoggedOff, EventArgs.Empty);
      CurrentUser = null;
      return results;
    }

    /// <summary>Wywołuje zdarzenie u każdego subskrybenta i zbiera ich wyniki.</summary>
    internal static IList<IResult> Raise<T>(ResultEventHandler<T> handlers, T args)
    {
      return (handlers?.GetInvocationList() ?? new Delegate[0])
        .Cast<ResultEventHandler<T>>()
        .Select(h => h(null, args))
        .ToList();
    }
  }

  /// <summary>Wpisy konfiguracji bazy firmy (tabela Config: Key, Value).</summary>
  public static partial class FConfigDB
  {
    public static IResult LoadData<T>(string key, out T value)
    {
      var row = CompanyTables.Get("Config", "Key", "Value").Rows().FirstOrDefault(r => r.Str("Key") == key);
      var text = row?.Str("Value");
      value = text == null ? default(T) : (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
      return new CResult("LoadData " + key);
    }

    public static IResult SaveData(string key, string value, bool isNew)
    {
      var table = CompanyTables.Get("Config", "Key", "Value");
      var row = table.Rows().FirstOrDefault(r => r.Str("Key") == key);
      if (row == null)
      {
        row = table.NewRow();
        row.Set("Key", key);
        table.Rows.Add(row);
      }

      row.Set("Value", value);
      return new CResult("SaveData " + key);
    }
  }
}

namespace Lorvomex.Common.Defs
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Application;
  using Lorvomex.Common.Company;

  public partial class StartingDBAndCompanyUpgradeEventArgs : EventArgs
  {
    public StartingDBAndCompanyUpgradeEventArgs(IDictionary<string, IModuleDataBaseVersion> modulesToUpgrade)
    {
      ModulesToUpgrade = modulesToUpgrade;
    }

    public IDictionary<string, IModuleDataBaseVersion> ModulesToUpgrade { get; }
  }

  public static partial class FCompany
  {
    public static event ResultEventHandler<StartingDBAndCompanyUpgradeEventArgs> StartingDBAndCompanyUpgrade;

    /// <summary>Początek konwersji bazy i firmy: zdarzenie dla modułów (moduły do konwersji i ich wersje w bazie).</summary>
    public static IList<IResult> StartDBAndCompanyUpgrade(IDictionary<string, IModuleDataBaseVersion> modulesToUpgrade)
    {
      return FApplication.Raise(StartingDBAndCompanyUpgrade, new StartingDBAndCompanyUpgradeEventArgs(modulesToUpgrade));
    }
  }

  /// <summary>Wersje modułów zainstalowanych w bazie firmy (tabela ModulesVersions: Code, Version).</summary>
  public static partial class FModulesVersions
  {
    /// <summary>Wersja systemu (aplikacji administracyjnej): ostatnia wersja, do której konwertuje się moduły.</summary>
    public static Version SystemVersion { get; set; } = new Version(26, 10, 0, 0);

    internal static DataTable Table => CompanyTables.Get("ModulesVersions", "Code", "Version");

    internal static CModuleVersion FromRow(DataRow row)
    {
      return row == null ? null : new CModuleVersion(row.Str("Code"), new Version(row.Str("Version")));
    }

    /// <summary>Wersja modułu o podanym kodzie zapisana w bazie firmy (null, gdy modułu nie ma).</summary>
    internal static CModuleVersion Find(string code)
    {
      return FromRow(Table.Rows().FirstOrDefault(r => r.Str("Code") == code));
    }

    public static IResult GetRegisteredModuleVersion(string code, Version systemVersion, out IRegisteredModuleVersion version)
    {
      version = Find(code);
      return new CResult("GetRegisteredModuleVersion");
    }

    internal static IResult RegisterModuleVersion(string code, Version version)
    {
      var table = Table;
      var row = table.Rows().FirstOrDefault(r => r.Str("Code") == code);
      if (row == null)
      {
        row = table.NewRow();
        row.Set("Code", code);
        table.Rows.Add(row);
      }

      row.Set("Version", version.ToString());
      return new CResult("Wersja modułu " + code + ": " + version);
    }

    internal static IResult UnregisterModuleVersion(string code)
    {
      Table.RemoveWhere(r => r.Str("Code") == code);
      return new CResult("Usunięcie wersji modułu " + code);
    }
  }
}

namespace Lorvomex.Common.Subjects
{
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.StructTree.Struct;

  /// <summary>Tabele podmiotów (encje Contractors, Employees) do żądań DAL.</summary>
  public partial class DSSubjects
  {
    public partial class ContractorsDataTable : DataTable
    {
      public ContractorsDataTable() : base("Contractors")
      {
      }
    }

    public partial class EmployeesDataTable : DataTable
    {
      public EmployeesDataTable() : base("Employees")
      {
      }
    }
  }

  /// <summary>Klasyfikacja podmiotów platformy (moduł CMN) i domyślne wartości ich wymiarów (tabela DefaultDimAttrs).</summary>
  internal static class SubjectsClasification
  {
    public static IResult GetId(string sourceTable, out IIdentifier id)
    {
      var row = FClasifications.Table.Rows().FirstOrDefault(r => r.Str("SourceTable") == sourceTable && r.Str("Owner") == "CMN");
      id = row == null ? null : new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      var result = new CResult("Klasyfikacja " + sourceTable);
      return row == null ? result.Add(new SCTException("Nie odnaleziono klasyfikacji podmiotów \"{0}\" (moduł CMN).", sourceTable)) : result;
    }

    public static IResult SetDefaultDimAttrs(string subject, IIdentifier marker, IIdentifier kind, IIdentifier catalog)
    {
      var table = CompanyTables.Get("DefaultDimAttrs", "Subject", "Marker", "Kind", "Catalog");
      table.RemoveWhere(r => r.Str("Subject") == subject);
      var row = table.NewRow();
      row.Set("Subject", subject);
      row.Set("Marker", marker?.GuidId);
      row.Set("Kind", kind?.GuidId);
      row.Set("Catalog", catalog?.GuidId);
      table.Rows.Add(row);
      return new CResult("Domyślne wymiary: " + subject);
    }
  }
}

namespace Lorvomex.Common.Subjects.Contractors
{
  using Lorvomex.Common.Defs;

  public static partial class FContractors
  {
    /// <summary>Domyślne znacznik, rodzaj i katalog nowych kontrahentów.</summary>
    public static IResult SetDefaultDimAttrs(IIdentifier marker, IIdentifier kind, IIdentifier catalog, object other1, object other2, object other3)
    {
      return SubjectsClasification.SetDefaultDimAttrs("Contractors", marker, kind, catalog);
    }

    public static IResult GetContractorsClasificationId(out IIdentifier id)
    {
      return SubjectsClasification.GetId("Contractors", out id);
    }
  }
}

namespace Lorvomex.Common.Subjects.Employees
{
  using Lorvomex.Common.Defs;

  public static partial class FEmployees
  {
    /// <summary>Domyślne znacznik, rodzaj i katalog nowych pracowników.</summary>
    public static IResult SetDefaultDimAttrs(IIdentifier marker, IIdentifier kind, IIdentifier catalog, object other1, object other2, object other3)
    {
      return SubjectsClasification.SetDefaultDimAttrs("Employees", marker, kind, catalog);
    }

    public static IResult GetEmployeesClasificationId(out IIdentifier id)
    {
      return SubjectsClasification.GetId("Employees", out id);
    }
  }
}

namespace PrilaDex.Functionality
{
  using System.Collections.Generic;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.Users;

  public enum Functionality
  {
    Handel, MainCompatibility, AccountantCompatibility
  }

  /// <summary>Operacje funkcjonalności licencjonowanych (tabela FunctionalityOperations); nadanie funkcjonalności zależy od licencji.</summary>
  public static partial class FFunctionality
  {
    public static IResult DefineFunctionalityOperations(Functionality functionality, List<IOperation> operations)
    {
      var table = CompanyTables.Get("FunctionalityOperations", "Functionality", "Shortcut", "Name");
      foreach (var operation in operations)
      {
        table.RemoveWhere(r => r.Str("Functionality") == functionality.ToString() && r.Str("Shortcut") == operation.Shortcut);
        var row = table.NewRow();
        row.Set("Functionality", functionality.ToString());
        row.Set("Shortcut", operation.Shortcut);
        row.Set("Name", operation.Name);
        table.Rows.Add(row);
      }

      return new CResult("Operacje funkcjonalności " + functionality);
    }
  }
}
