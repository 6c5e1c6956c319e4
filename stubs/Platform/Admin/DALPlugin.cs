// Stand-in for the Forte administration application's SQL Server DAL plugin base
// (Lorvomex.Modules.DALPlugin.MSSQL.ForteAdminMSSQLServerDALPlugin): runs the module's resource sets in the host's order by
// recording every batch (set, key, text) in the company database's log instead of sending it to SQL Server; serves the
// module's LocalCommands to DALFExec; Connection / SAConnection open a real SqlConnection with the start's connection
// string (localhost), for the module steps that open SQL Server themselves.
namespace Lorvomex.Modules.DALPlugin.MSSQL
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Data.SqlClient;
  using System.Globalization;
  using System.Linq;
  using System.Resources;
  using System.Text.RegularExpressions;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.DAL;
  using Lorvomex.Common.Defs;

  public partial class ForteAdminMSSQLServerDALPlugin : IDALPlugin
  {
    private static readonly Regex UpgradeKey = new Regex(@"^(Pre|Post)?Upgrade_\w+?_20(\d\d)(\d?)([A-Za-z]?)$");

    /// <summary>Połączenie z serwerem bazy firmy (ustawienie startu: ConnectionString).</summary>
    public static string ConnectionString { get; set; } = "Data Source=localhost;Initial Catalog=Firma;Integrated Security=True;Connect Timeout=2";

    public string ModuleCode { get; internal set; }

    /// <summary>Otwarte połączenie z bazą firmy.</summary>
    public SqlConnection Connection => Open();

    /// <summary>Otwarte połączenie administratora serwera.</summary>
    public SqlConnection SAConnection => Open();

    protected virtual ResourceManager TypesResourceManager => null;

    protected virtual ResourceManager RulesResourceManager => null;

    protected virtual ResourceManager SchemasResourceManager => null;

    protected virtual ResourceManager RolesResourceManager => null;

    protected virtual ResourceManager UsersResourceManager => null;

    protected virtual ResourceManager TablesResourceManager => null;

    protected virtual ResourceManager ChecksResourceManager => null;

    protected virtual ResourceManager DefaultsResourceManager => null;

    protected virtual ResourceManager FunctionsResourceManager => null;

    protected virtual ResourceManager StoredProceduresResourceManager => null;

    protected virtual ResourceManager ViewsResourceManager => null;

    protected virtual ResourceManager DataResourceManager => null;

    protected virtual ResourceManager IndexesResourceManager => null;

    protected virtual ResourceManager PrimaryKeysResourceManager => null;

    protected virtual ResourceManager ForeignKeysResourceManager => null;

    protected virtual ResourceManager UniqueConstraintsResourceManager => null;

    protected virtual ResourceManager TriggersResourceManager => null;

    protected virtual ResourceManager EndUninstallResourceManager => null;

    protected virtual ResourceManager LocalCommandsResourceManager => null;

    protected virtual ResourceManager PreUpgradeResourceManager => null;

    protected virtual ResourceManager UpgradeResourceManager => null;

    protected virtual ResourceManager PostUpgradeResourceManager => null;

    protected virtual IResult InstallTablesExt()
    {
      return new CResult("InstallTablesExt");
    }

    protected virtual IResult InstallResourcesExt()
    {
      return new CResult("InstallResourcesExt");
    }

    protected virtual IResult InstallDataExt(DALParameterCollection dalParams)
    {
      return new CResult("InstallDataExt");
    }

    protected virtual IResult EndDBInstall()
    {
      return new CResult("EndDBInstall");
    }

    /// <summary>Skrypty jednego kroku konwersji (PreUpgrade, Upgrade, PostUpgrade), potem UpgradeDatabase_AfterScript.</summary>
    protected virtual IResult UpgradeDatabase(DALParameterCollection dalParams)
    {
      var upgradeParams = GetUpgradeParams(dalParams);
      var result = new CResult("Konwersja bazy danych modułu " + ModuleCode + " " + upgradeParams);
      foreach (var rm in new[] { PreUpgradeResourceManager, UpgradeResourceManager, PostUpgradeResourceManager })
      {
        if (result.Check(InstallResource(rm, key => upgradeParams.UpgradingModuleToVersion(ReleaseVersion(key) ?? new Version(0, 0)))).Error)
        {
          return result;
        }
      }

      result.Check(UpgradeDatabase_AfterScript(upgradeParams));
      return result;
    }

    protected virtual IResult UpgradeDatabase_AfterScript(IModuleUpgradeParams upgradeParams)
    {
      return new CResult("UpgradeDatabase_AfterScript");
    }

    protected IModuleUpgradeParams GetUpgradeParams(DALParameterCollection dalParams)
    {
      return dalParams?.FirstOrDefault(p => p.ParameterName == "UpgradeParams")?.Value as IModuleUpgradeParams;
    }

    protected object GetInstallParams(DALParameterCollection dalParams)
    {
      return dalParams?.FirstOrDefault(p => p.ParameterName == "InstallParams")?.Value;
    }

    /// <summary>Wykonuje (zapisuje w dzienniku bazy firmy) wszystkie partie zestawu zasobów, w kolejności kluczy.</summary>
    public IResult InstallResource(ResourceManager rm)
    {
      return InstallResource(rm, key => true);
    }

    private IResult InstallResource(ResourceManager rm, Func<string, bool> which)
    {
      var result = new CResult("Instalacja zasobów " + SetName(rm));
      if (rm == null)
      {
        return result;
      }

      try
      {
        foreach (var entry in Entries(rm).Where(e => which(e.Key)))
        {
          CompanyDatabase.Current.Record(SetName(rm), entry.Key, entry.Value);
        }
      }
      catch (Exception ex)
      {
        result.Add(ex);
      }

      return result;
    }

    /// <summary>Instalacja bazy danych modułu w kolejności aplikacji administracyjnej, na końcu EndDBInstall.</summary>
    internal IResult InstallDatabase(IModuleInstallParams installParams)
    {
      var result = new CResult("Instalacja bazy danych modułu " + ModuleCode);
      var dalParams = new DALParameterCollection { new DALParameter("InstallParams", System.Data.DbType.Object, installParams) };
      var steps = new List<Func<IResult>>
      {
        () => InstallResource(SchemasResourceManager),
        () => InstallResource(RolesResourceManager),
        () => InstallResource(UsersResourceManager),
        () => InstallResource(TypesResourceManager),
        () => InstallResource(RulesResourceManager),
        () => InstallResource(DefaultsResourceManager),
        () => InstallResource(TablesResourceManager),
        InstallTablesExt,
        () => InstallResource(ChecksResourceManager),
        () => InstallResource(PrimaryKeysResourceManager),
        () => InstallResource(UniqueConstraintsResourceManager),
        () => InstallResource(ForeignKeysResourceManager),
        () => InstallResource(IndexesResourceManager),
        () => InstallResource(FunctionsResourceManager),
        () => InstallResource(ViewsResourceManager),
        () => InstallResource(StoredProceduresResourceManager),
        () => InstallResource(TriggersResourceManager),
        InstallResourcesExt,
        () => InstallResource(DataResourceManager),
        () => InstallDataExt(dalParams),
        EndDBInstall
      };
      foreach (var step in steps)
      {
        if (result.Check(step()).Error)
        {
          break;
        }
      }

      return result;
    }

    internal IResult UpgradeDatabase(IModuleUpgradeParams upgradeParams)
    {
      return UpgradeDatabase(new DALParameterCollection { new DALParameter("UpgradeParams", System.Data.DbType.Object, upgradeParams) });
    }

    internal IResult UninstallDatabase()
    {
      return InstallResource(EndUninstallResourceManager);
    }

    /// <summary>Wersje, do których prowadzą skrypty konwersji modułu (Upgrade_2016C_20161 -> 16.10.0.0, 2014A -> 14.1.0.0).</summary>
    internal IEnumerable<Version> UpgradeVersions()
    {
      return new[] { PreUpgradeResourceManager, UpgradeResourceManager, PostUpgradeResourceManager }
        .Where(rm => rm != null)
        .SelectMany(rm => Entries(rm).Select(e => ReleaseVersion(e.Key)))
        .Where(v => v != null)
        .Distinct()
        .OrderBy(v => v)
        .ToList();
    }

    internal static Version ReleaseVersion(string key)
    {
      var match = UpgradeKey.Match(key ?? string.Empty);
      if (!match.Success)
      {
        return null;
      }

      var minor = (match.Groups[3].Length > 0 ? int.Parse(match.Groups[3].Value) * 10 : 0)
        + (match.Groups[4].Length > 0 ? char.ToUpperInvariant(match.Groups[4].Value[0]) - 'A' + 1 : 0);
      return new Version(int.Parse(match.Groups[2].Value), minor, 0, 0);
    }

    /// <summary>Treść polecenia lokalnego (LocalCommands) o podanej nazwie.</summary>
    internal bool TryGetLocalCommand(string name, out string text)
    {
      text = null;
      if (LocalCommandsResourceManager == null || string.IsNullOrEmpty(name))
      {
        return false;
      }

      var entry = Entries(LocalCommandsResourceManager).FirstOrDefault(e => e.Key == name);
      text = entry.Value;
      return entry.Key != null;
    }

    private static string SetName(ResourceManager rm)
    {
      var name = rm?.BaseName ?? string.Empty;
      return name.Substring(name.LastIndexOf('.') + 1);
    }

    private static List<KeyValuePair<string, string>> Entries(ResourceManager rm)
    {
      var set = rm.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
      if (set == null)
      {
        throw new MissingManifestResourceException("Brak zasobów " + rm.BaseName);
      }

      return set.Cast<DictionaryEntry>()
        .Select(e => new KeyValuePair<string, string>((string)e.Key, e.Value as string ?? string.Empty))
        .OrderBy(e => e.Key, StringComparer.Ordinal)
        .ToList();
    }

    private static SqlConnection Open()
    {
      var connection = new SqlConnection(ConnectionString);
      try
      {
        connection.Open();
      }
      catch
      {
        connection.Dispose();
        throw;
      }

      return connection;
    }
  }
}
