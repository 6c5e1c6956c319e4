// Stand-in for the Forte administration application's module framework (Lorvomex.Common.Defs: CModule, ModuleDependency,
// the install/upgrade parameters, module versions; Lorvomex.Modules.Administration.ForteAdminModule): drives a module as
// the administration application does - prepare, DAL plugin, entity registration, install scripts then InstallModule,
// upgrade scripts then UpgradeDatabase_AfterScript then UpgradeModule per version step, UninstallModule then
// FinishUninstallModule - on the in-memory company database.
namespace Lorvomex.Common.Defs
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.DAL;
  using Lorvomex.Modules.DALPlugin.MSSQL;

  public enum ModuleDependencyOrder
  {
    First,
    Before,
    AfterDependent
  }

  public enum ModuleDependencyPresence
  {
    Mandatory,
    Any,
    AccordingToCircumstances
  }

  public partial class ModuleDependency
  {
    public ModuleDependency(object owner, string moduleGuid, ModuleDependencyPresence presence)
      : this(owner, moduleGuid, ModuleDependencyOrder.Before, presence)
    {
    }

    public ModuleDependency(object owner, string moduleGuid, ModuleDependencyOrder order, ModuleDependencyPresence presence)
      : this(owner, new Guid(moduleGuid), order, presence)
    {
    }

    public ModuleDependency(object owner, Guid moduleGuid, ModuleDependencyOrder order, ModuleDependencyPresence presence)
    {
      Owner = owner;
      ModuleGuid = moduleGuid;
      Order = order;
      Presence = presence;
    }

    public object Owner { get; }

    public Guid ModuleGuid { get; }

    public ModuleDependencyOrder Order { get; }

    public ModuleDependencyPresence Presence { get; }
  }

  public partial interface IModuleDataBaseVersion
  {
    string Code { get; }

    Version Version { get; }

    Version SystemVersion { get; }
  }

  public partial interface IRegisteredModuleVersion
  {
    Version Version { get; }
  }

  public partial class CModuleVersion : IModuleDataBaseVersion, IRegisteredModuleVersion
  {
    public CModuleVersion(string code, Version version)
    {
      Code = code;
      Version = version;
      SystemVersion = version;
    }

    public string Code { get; }

    public Version Version { get; }

    public Version SystemVersion { get; }

    public override string ToString()
    {
      return Code + " " + Version;
    }
  }

  public partial interface IModuleInstallParams
  {
    IModuleDataBaseVersion TargetVersion { get; }
  }

  public partial interface IModuleUpgradeParams
  {
    IModuleDataBaseVersion CurrentVersion { get; }

    IModuleDataBaseVersion TargetVersion { get; }

    bool UpgradingModuleToLatestVersion { get; }

    bool UpgradingModuleToVersion(Version version);
  }

  public partial class ModuleInstallParams : IModuleInstallParams
  {
    public ModuleInstallParams(IModuleDataBaseVersion targetVersion)
    {
      TargetVersion = targetVersion;
    }

    public IModuleDataBaseVersion TargetVersion { get; }
  }

  /// <summary>Jeden krok konwersji modułu: z wersji bieżącej do docelowej.</summary>
  public partial class ModuleUpgradeParams : IModuleUpgradeParams
  {
    public ModuleUpgradeParams(IModuleDataBaseVersion currentVersion, IModuleDataBaseVersion targetVersion, bool latest)
    {
      CurrentVersion = currentVersion;
      TargetVersion = targetVersion;
      UpgradingModuleToLatestVersion = latest;
    }

    public IModuleDataBaseVersion CurrentVersion { get; }

    public IModuleDataBaseVersion TargetVersion { get; }

    public bool UpgradingModuleToLatestVersion { get; }

    public bool UpgradingModuleToVersion(Version version)
    {
      return CurrentVersion.Version < version && TargetVersion.Version >= version;
    }

    public override string ToString()
    {
      return CurrentVersion.Version + " -> " + TargetVersion.Version;
    }
  }

  /// <summary>Moduł administracyjny, jak go widzi aplikacja administracyjna.</summary>
  public partial class CModule
  {
    protected virtual string ModuleGuid()
    {
      return Guid.Empty.ToString("B");
    }

    protected virtual string ModuleName()
    {
      return GetType().Name;
    }

    protected virtual string ModuleDesc()
    {
      return string.Empty;
    }

    public virtual string ModuleCode => string.Empty;

    public virtual string ForteModuleName => ModuleName();

    /// <summary>Wtyczka DAL modułu (null, gdy moduł jej nie ma).</summary>
    public IDALPlugin Plugin { get; private set; }

    public Guid ModuleId => new Guid(ModuleGuid());

    public string Name => ModuleName();

    public string Description => ModuleDesc();

    public ICollection<ModuleDependency> DependentOnModules => GetDependentOnModules() ?? new ModuleDependency[0];

    protected virtual ICollection<ModuleDependency> GetDependentOnModules()
    {
      return new ModuleDependency[0];
    }

    public virtual IResult InternalPrepare()
    {
      return new CResult("Przygotowanie modułu " + ModuleCode);
    }

    public virtual IResult InternalUnprepare()
    {
      return new CResult("Zwolnienie modułu " + ModuleCode);
    }

    protected virtual IResult CreatePluginInstance(out IDALPlugin pluginInstance)
    {
      pluginInstance = null;
      return new CResult("CreatePluginInstance");
    }

    /// <summary>Rejestruje polecenia lokalne wtyczki (LocalCommands) w warstwie DAL.</summary>
    protected virtual IResult RegisterEntitiesAndCommands()
    {
      var result = new CResult("Rejestracja encji i poleceń modułu " + ModuleCode);
      if (Plugin is ForteAdminMSSQLServerDALPlugin plugin)
      {
        result.Add(DALFRegistration.RegisterPlugin(plugin));
      }

      return result;
    }

    /// <summary>Zapisuje wersję modułu w bazie firmy.</summary>
    protected virtual IResult InstallModule(IModuleInstallParams args)
    {
      var result = new CResult("Instalacja modułu " + ModuleCode);
      result.Add(FModulesVersions.RegisterModuleVersion(ModuleCode, args.TargetVersion.Version));
      return result;
    }

    protected virtual IResult UninstallModule(IModuleInstallParams args)
    {
      return new CResult("Deinstalacja modułu " + ModuleCode);
    }

    protected virtual IResult FinishUninstallModule(IModuleInstallParams args)
    {
      return new CResult("Zakończenie deinstalacji modułu " + ModuleCode);
    }

    protected virtual IResult UpgradeModule(IModuleUpgradeParams args)
    {
      var result = new CResult("Konwersja modułu " + ModuleCode + " " + args);
      result.Add(FModulesVersions.RegisterModuleVersion(ModuleCode, args.TargetVersion.Version));
      return result;
    }

    private IModuleDataBaseVersion TargetVersion => new CModuleVersion(ModuleCode, FModulesVersions.SystemVersion);

    /// <summary>Przygotowanie modułu przez aplikację: InternalPrepare, wtyczka DAL, rejestracja encji i poleceń.</summary>
    public IResult Prepare()
    {
      var result = new CResult("Przygotowanie modułu " + ModuleCode);
      if (result.Check(InternalPrepare()).Error)
      {
        return result;
      }

      if (result.Check(CreatePluginInstance(out var plugin)).Error)
      {
        return result;
      }

      Plugin = plugin;
      if (plugin is ForteAdminMSSQLServerDALPlugin adminPlugin)
      {
        adminPlugin.ModuleCode = ModuleCode;
      }

      result.Check(RegisterEntitiesAndCommands());
      return result;
    }

    public IResult Unprepare()
    {
      return InternalUnprepare();
    }

    /// <summary>Skrypty bazy danych modułu (wtyczka DAL).</summary>
    public IResult InstallDatabase()
    {
      var plugin = Plugin as ForteAdminMSSQLServerDALPlugin;
      return plugin == null
        ? new CResult("Moduł " + ModuleCode + " nie ma wtyczki DAL")
        : plugin.InstallDatabase(new ModuleInstallParams(TargetVersion));
    }

    /// <summary>Instalacja biznesowa modułu (po skryptach bazy danych).</summary>
    public IResult Install()
    {
      return InstallModule(new ModuleInstallParams(TargetVersion));
    }

    /// <summary>Kroki konwersji od wersji <paramref name="from"/> do wersji systemu: skrypty, potem konwersja biznesowa.</summary>
    public IEnumerable<IResult> Upgrade(Version from)
    {
      var plugin = Plugin as ForteAdminMSSQLServerDALPlugin;
      var steps = (plugin?.UpgradeVersions() ?? Enumerable.Empty<Version>())
        .Where(v => v > from && v < FModulesVersions.SystemVersion)
        .Concat(new[] { FModulesVersions.SystemVersion })
        .Distinct()
        .OrderBy(v => v)
        .ToList();
      var current = from;
      foreach (var step in steps)
      {
        var args = new ModuleUpgradeParams(new CModuleVersion(ModuleCode, current), new CModuleVersion(ModuleCode, step), step == steps.Last());
        if (plugin != null)
        {
          yield return plugin.UpgradeDatabase(args);
        }

        yield return UpgradeModule(args);
        current = step;
      }
    }

    public IResult Uninstall()
    {
      return UninstallModule(new ModuleInstallParams(TargetVersion));
    }

    /// <summary>Zakończenie deinstalacji (po deinstalacji wszystkich modułów), potem skrypty EndUninstall wtyczki.</summary>
    public IResult FinishUninstall()
    {
      var result = new CResult("Zakończenie deinstalacji modułu " + ModuleCode);
      result.Check(FinishUninstallModule(new ModuleInstallParams(TargetVersion)));
      if (Plugin is ForteAdminMSSQLServerDALPlugin plugin)
      {
        result.Check(plugin.UninstallDatabase());
      }

      result.Check(FModulesVersions.UnregisterModuleVersion(ModuleCode));
      return result;
    }

    /// <summary>Kolejność modułów wg GetDependentOnModules: moduł, od którego inny zależy, idzie przed nim (AfterDependent: po nim).</summary>
    public static List<T> OrderByDependencies<T>(IEnumerable<T> modules) where T : CModule
    {
      var list = modules.ToList();
      var before = list.ToDictionary(m => m, m => new HashSet<T>());
      foreach (var module in list)
      {
        foreach (var dependency in module.DependentOnModules)
        {
          var other = list.FirstOrDefault(m => m.ModuleId == dependency.ModuleGuid);
          if (other == null || other == module)
          {
            continue;
          }

          if (dependency.Order == ModuleDependencyOrder.AfterDependent)
          {
            before[other].Add(module);
          }
          else
          {
            before[module].Add(other);
          }
        }
      }

      var ordered = new List<T>();
      var visiting = new HashSet<T>();
      void Visit(T module)
      {
        if (ordered.Contains(module) || !visiting.Add(module))
        {
          return;
        }

        foreach (var other in list.Where(before[module].Contains))
        {
          Visit(other);
        }

        ordered.Add(module);
      }

      foreach (var module in list.OrderBy(m => m.DependentOnModules.Any(d => d.Order == ModuleDependencyOrder.First) ? 1 : 0))
      {
        Visit(module);
      }

      return ordered;
    }
  }
}

namespace Lorvomex.Modules.Administration
{
  using Lorvomex.Common.Defs;

  /// <summary>Moduł administracyjny Forte (instalowany przez aplikację administracyjną w bazie firmy).</summary>
  public partial class ForteAdminModule : CModule
  {
    public ForteAdminModule()
    {
    }
  }
}
