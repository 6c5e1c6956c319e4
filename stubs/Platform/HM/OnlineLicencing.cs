// Stand-in for the Forte online licence service and its SQL application layer (OnlineLicencing.Interfaces, .Entities,
// OnlineLicencing.SQL.ApplicationLayer, Lorvomex.Common.Licencing.FOnlineLicencing, Lorvomex.Common.Application.
// FTemporaryOnlineLicencing). The licence server cannot be had: these stand-ins record what the modules declare (required
// licences, functionality uses, functionality-to-permission relations, registered modules) and ALWAYS refuse: no licence,
// trial or functionality is ever granted.
namespace OnlineLicencing.Interfaces.Entities
{
  using System;

  public static partial class FunctionalityUse
  {
    public const string MainFunctionalityCode = "Main";
  }

  /// <summary>Uprawnienie (operacja), wskazane identyfikatorem albo skrótem.</summary>
  public partial class FunctionalityPermissionOperation
  {
    public Guid Id { get; set; }

    public string Shortcut { get; set; }

    public override string ToString()
    {
      return Shortcut ?? Id.ToString("B");
    }
  }

  /// <summary>Relacja: uprawnienie wymaga funkcjonalności danej licencji.</summary>
  public partial class FunctionalityPermission
  {
    public FunctionalityPermission(string licenceCode, string functionalityCode, Guid permissionId)
    {
      LicenceCode = licenceCode;
      FunctionalityCode = functionalityCode;
      Permission = new FunctionalityPermissionOperation { Id = permissionId };
    }

    public FunctionalityPermission(string licenceCode, string functionalityCode, string permissionShortcut)
    {
      LicenceCode = licenceCode;
      FunctionalityCode = functionalityCode;
      Permission = new FunctionalityPermissionOperation { Shortcut = permissionShortcut };
    }

    public string LicenceCode { get; }

    public string FunctionalityCode { get; }

    public FunctionalityPermissionOperation Permission { get; }

    public bool SameAs(FunctionalityPermission other)
    {
      return other != null
             && LicenceCode == other.LicenceCode
             && FunctionalityCode == other.FunctionalityCode
             && Permission.Id == other.Permission.Id
             && Permission.Shortcut == other.Permission.Shortcut;
    }

    public override string ToString()
    {
      return LicenceCode + "/" + FunctionalityCode + " <- " + Permission;
    }
  }
}

namespace OnlineLicencing.Interfaces
{
  using System.Collections.Generic;
  using Lorvomex.Common.Defs;
  using OnlineLicencing.Interfaces.Entities;

  public partial interface ILicencingManager
  {
    void SetRequiredModuleLicencesAndFunctionalitiesCodes(Dictionary<string, IList<string>> licencesAndFunctionalities);
  }

  public partial interface IFunctionalitiesUseManager
  {
    void RegisterModuleFunctionalityUse(string moduleLicenceCode, string functionalityCode);
  }

  public partial interface IFunctionalityPermissionsProvider
  {
    void RegisterRelation(FunctionalityPermission relation);

    void RegisterRelations(List<FunctionalityPermission> relations);

    IEnumerable<FunctionalityPermission> GetAllRelations();

    void RemoveModuleRelations(List<FunctionalityPermission> relations);
  }

  public partial interface IRegisteredModulesService
  {
    void RegisterModuleInfo(IRegisteredModule2 module);
  }

  public partial interface IPredefinedLicenceSelector
  {
    string GetLicenceTargetId(string licenceKind);
  }

  public partial interface IRegisteredModuleToLicenceRelationProvider
  {
    string GetModuleCodeForLicenceCode(string licenceCode);
  }
}

namespace OnlineLicencing.SQL.ApplicationLayer
{
  using System.Collections.Generic;
  using System.Linq;
  using Lorvomex.Common.Defs;
  using OnlineLicencing.Interfaces;
  using OnlineLicencing.Interfaces.Entities;

  /// <summary>Menedżer licencji: zapamiętuje wymagane licencje i funkcjonalności; serwer licencji zawsze odmawia.</summary>
  public partial class LicencingManager : ILicencingManager
  {
    public Dictionary<string, List<string>> RequiredLicences { get; } = new Dictionary<string, List<string>>();

    public void SetRequiredModuleLicencesAndFunctionalitiesCodes(Dictionary<string, IList<string>> licencesAndFunctionalities)
    {
      foreach (var pair in licencesAndFunctionalities)
      {
        if (!RequiredLicences.TryGetValue(pair.Key, out var functionalities))
        {
          RequiredLicences[pair.Key] = functionalities = new List<string>();
        }

        functionalities.AddRange(pair.Value.Where(f => !functionalities.Contains(f)));
      }
    }

    /// <summary>Sprawdza wymagane licencje na serwerze licencji online: brak licencji dla każdej z nich.</summary>
    public IResult VerifyRequiredLicences()
    {
      var res = new CResult("Weryfikacja licencji online");
      if (RequiredLicences.Count == 0)
      {
        res.Add(new SCTException("Brak licencji: serwer licencji online nie przyznał żadnej licencji."));
      }

      foreach (var pair in RequiredLicences)
      {
        res.Add(new SCTException("Brak licencji {0} (funkcjonalności: {1}): serwer licencji online odmówił.", pair.Key,
          string.Join(", ", pair.Value)));
      }

      return res;
    }
  }

  /// <summary>Zgłoszone użycia funkcjonalności modułów; żadna funkcjonalność nie jest przyznana.</summary>
  public partial class FunctionalitiesUseManager : IFunctionalitiesUseManager
  {
    public List<KeyValuePair<string, string>> FunctionalityUses { get; } = new List<KeyValuePair<string, string>>();

    public void RegisterModuleFunctionalityUse(string moduleLicenceCode, string functionalityCode)
    {
      var use = new KeyValuePair<string, string>(moduleLicenceCode, functionalityCode);
      if (!FunctionalityUses.Contains(use))
      {
        FunctionalityUses.Add(use);
      }
    }
  }

  /// <summary>Relacje funkcjonalności licencji z uprawnieniami (operacjami), w pamięci.</summary>
  public partial class FunctionalityPermissionsProvider : IFunctionalityPermissionsProvider
  {
    private readonly List<FunctionalityPermission> relations = new List<FunctionalityPermission>();

    public void RegisterRelation(FunctionalityPermission relation)
    {
      if (!relations.Any(r => r.SameAs(relation)))
      {
        relations.Add(relation);
      }
    }

    public void RegisterRelations(List<FunctionalityPermission> newRelations)
    {
      foreach (var relation in newRelations)
      {
        RegisterRelation(relation);
      }
    }

    public IEnumerable<FunctionalityPermission> GetAllRelations()
    {
      return relations.ToList();
    }

    public void RemoveModuleRelations(List<FunctionalityPermission> removedRelations)
    {
      relations.RemoveAll(r => removedRelations.Any(r.SameAs));
    }
  }

  /// <summary>Moduły zarejestrowane w usłudze licencji (np. moduły automatyzacji OLE).</summary>
  public partial class RegisteredModulesService : IRegisteredModulesService
  {
    public List<IRegisteredModule2> Modules { get; } = new List<IRegisteredModule2>();

    public void RegisterModuleInfo(IRegisteredModule2 module)
    {
      Modules.RemoveAll(m => m.Code == module.Code);
      Modules.Add(module);
    }
  }
}

namespace Lorvomex.Common.Licencing
{
  using System;
  using System.Collections.Generic;
  using Lorvomex.Common.Defs;

  public static partial class FOnlineLicencing
  {
    public static List<Tuple<string, string>> OleModules { get; } = new List<Tuple<string, string>>();

    /// <summary>Zapamiętuje moduły automatyzacji OLE i ich funkcjonalności; licencji nie przyznaje.</summary>
    public static IResult RegisterOLEModules(Tuple<string, string>[] modules)
    {
      OleModules.AddRange(modules);
      return new CResult("RegisterOLEModules");
    }

    /// <summary>Czy funkcjonalność, której wymaga operacja, jest licencjonowana: serwer licencji żadnej nie przyznaje.</summary>
    public static bool IsOperationLicenced(string operation)
    {
      return false;
    }
  }
}

namespace Lorvomex.Common.Application
{
  public partial class COnlineLicencingSettings
  {
    public bool Online { get; set; } = true;
  }

  /// <summary>Ustawienia licencjonowania online (start ustawia Online z ustawienia OnlineLicencing).</summary>
  public static partial class FTemporaryOnlineLicencing
  {
    public static COnlineLicencingSettings Settings { get; } = new COnlineLicencingSettings();
  }
}
