/*
 * Links the module's operations to online licensing functionalities. SetupOnlineLicencing
 * registers fixed relations between functionalities and permissions, partly read from the embedded
 * operations XML. RegisterLicenceUse declares the required licence and main functionality, and
 * RegisterOleModuleUse records two API modules. RegisterPerrmissionDocumentTypes subscribes to
 * logon, logoff, database-close and operation-change events, whose handlers drop or rebuild a
 * dynamic list of relations for this module's operations in readFunctionalityPermissions. These
 * handlers lock on the shared permissions provider, and the subscribing method must run first
 * because it creates that list.
 */
namespace PrilaDex.Forte.HM.Module;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Xml;
using App.Interfaces;
using Common.Interfaces;
using Database.Interfaces;
using OnlineLicencing.Interfaces;
using OnlineLicencing.Interfaces.Entities;
using OnlineLicencing.SQL.ApplicationLayer;
using Lorvomex.Common.Application;
using Lorvomex.Common.Defs;
using Lorvomex.Common.Licencing;
using Lorvomex.Common.StructTree.Struct;
using Lorvomex.Common.Users;
using Unity;
using Users.Interfaces.DTO;
using Users.Interfaces.Services;

public class OnlineLicencingSetuper
{
  private const string FN_Main = "Main";

  private readonly IApplicationInfo applicationInfo;

  private readonly IFunctionalitiesUseManager functionalitiesUseManager;

  private readonly IFunctionalityPermissionsProvider functionalityPermissionsProvider;

  private readonly ILicencingManager licencingManager;

  private readonly IRuntimeContext runtimeContext;

  private readonly IRegisteredModulesService registeredModulesService;

  private readonly ILicencesAdminApp licencesAdminApp;

  private readonly IUnityContainer _container;

  private readonly ILoginService loginService;

  private readonly IDatabaseManager databaseManager;

  private string moduleLicenceCode;

  private string moduleCode;

  // uprwanienia w razie gdyby doszłe nowe operacje przy wykonywaniu zalezonosci
  private List<FunctionalityPermission> readFunctionalityPermissions;

  /// <summary>
  /// Operation ids in this list are mapped to the ModuleCode + "_Zlecenia" functionality instead of
  /// going through the switch below.
  /// </summary>
  private string[] orderOperationdIds = { "2340", "2339", "2337", "2335", "2338", "2336", "2341", "2342" };

  public OnlineLicencingSetuper(IFunctionalityPermissionsProvider functionalityPermissionsProvider,
    IApplicationInfo applicationInfo,
    IRuntimeContext runtimeContext,
    ILicencingManager licencingManager,
    IFunctionalitiesUseManager functionalitiesUseManager,
    IRegisteredModulesService registeredModulesService,
    ILicencesAdminApp licencesAdminApp,
    IUnityContainer container,
    ILoginService loginService,
    IDatabaseManager databaseManager)
  {
    this.applicationInfo = applicationInfo;
    this.licencingManager = licencingManager;
    this.runtimeContext = runtimeContext;
    this.functionalityPermissionsProvider = functionalityPermissionsProvider;
    this.functionalitiesUseManager = functionalitiesUseManager;
    this.registeredModulesService = registeredModulesService;
    this.licencesAdminApp = licencesAdminApp;
    _container = container;
    this.loginService = loginService;
    this.databaseManager = databaseManager;
  }

  /// <summary>
  /// Resolved on every read, so it returns whichever IModuleLicenceProperties is registered at that
  /// moment; the read fails if none is registered yet.
  /// </summary>
  public string ModuleLicenseCode => _container.Resolve<IModuleLicenceProperties>().ModuleLicenceCode;

  /// <summary>
  /// In OLE automation mode the licence code comes from the runtime context instead of the
  /// container.
  /// </summary>
  public string OleAutomationModuleLicenseCode => runtimeContext.ModuleLicenceCode;

  public string ModuleCode => Constants.ModuleCode;

  public void RegisterOleModuleUse()
  {
    // Only the OLE automation host or the administration app records the two API modules.
    if (runtimeContext.IsOleAutomationMode || licencesAdminApp.IsAdministrationApp)
    {
      var currVersion = new Version(FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion);
      var ver1 = new CRegisteredOleModule(new Guid("{3DDE4325-83C0-4242-B798-E999686AE541}"), "WAH", "Handel Web API",
        currVersion);
      var ver2 = new CRegisteredOleModule(new Guid("3CD371CA-4BE4-4DC7-9825-04783EAB79BA"), "HMI", "Handel COM API",
        currVersion);
      registeredModulesService.RegisterModuleInfo(ver1);
      registeredModulesService.RegisterModuleInfo(ver2);
    }
  }

  public void RegisterLicenceUse()
  {
    // The licence code depends on the mode: the runtime context in OLE automation, the container
    // properties otherwise. Only the main functionality is required under that code, and the same
    // pair is then registered as in use.
    var moduleLicenceCode = runtimeContext.IsOleAutomationMode ? OleAutomationModuleLicenseCode : ModuleLicenseCode;
    var licenceRequirements = new Dictionary<string, IList<string>>();
    licenceRequirements.Add(moduleLicenceCode, new[] { FunctionalityUse.MainFunctionalityCode });
    licencingManager.SetRequiredModuleLicencesAndFunctionalitiesCodes(licenceRequirements);
    functionalitiesUseManager.RegisterModuleFunctionalityUse(moduleLicenceCode, FunctionalityUse.MainFunctionalityCode);
    if (runtimeContext.IsOleAutomationMode)
    {
      // In OLE automation the same code and functionality pair is also registered as an OLE
      // module.
      FOnlineLicencing.RegisterOLEModules(new[]
        { new Tuple<string, string>(moduleLicenceCode, FunctionalityUse.MainFunctionalityCode) });
    }
  }

  public void SetupOnlineLicencing(string moduleCode, string moduleLicenceCode)
  {
    // Returns immediately while online licensing is off, even when called directly.
    if (!FTemporaryOnlineLicencing.Settings.Online)
    {
      return;
    }

    this.moduleCode = moduleCode;
    this.moduleLicenceCode = moduleLicenceCode;

    // Two fixed relations link the Main functionality to the module access permission Guid, under
    // the licence code, and to the departments permission shortcut, under the module code. That
    // shortcut is "doc_sec_" followed by CsDepartmentsPerm.
    functionalityPermissionsProvider.RegisterRelation(new FunctionalityPermission(ModuleLicenseCode,
      Constants.MainFunctionality, Constants.PermissionToModuleGuid));
    functionalityPermissionsProvider.RegisterRelation(new FunctionalityPermission(ModuleCode,
      Constants.MainFunctionality, Constants.CsDepartmentsPermShortcut));
    
    var operationsDoc = new XmlDocument();
    // The resource must have exactly one top-level child node. An XML declaration or comment
    // before the root element also counts as a child and triggers this exception.
    operationsDoc.LoadXml(Permissions.TALSAZOOperations);
    if (operationsDoc.ChildNodes.Count != 1)
    {
      throw new Exception("Błąd ładowania zestawu uprawnień TALSAZO.");
    }

    var operationsRoot = operationsDoc.ChildNodes[0];
    // Each child of the root is an owner group with "kod" and "ekGuid" attributes. A missing "kod"
    // throws, and a missing or malformed "ekGuid" fails while building the Guid. Groups whose code
    // is "CMN", in any letter case, are skipped entirely.
    foreach (XmlNode node in operationsRoot.ChildNodes)
    {
      if (node.Attributes["kod"] == null)
      {
        throw new Exception("kod");
      }

      var ownerCode = node.Attributes["kod"].Value;
      var operationsGuid = new Guid(node.Attributes["ekGuid"].Value);
      if (!string.Equals(ownerCode, "CMN", StringComparison.OrdinalIgnoreCase))
      {
        // uprawnienia
        foreach (XmlNode operationNode in node.ChildNodes)
        {
          // Every operation node needs an "id_prawa" attribute. Its value appended to ModuleCode
          // forms the permission shortcut; for example, "2345" gives "TALSAZO2345".
          if (operationNode.Attributes["id_prawa"] == null)
          {
            throw new Exception("Nie ustalono identyfikatora operacji - 'id_prawa'.");
          }

          var operationId = operationNode.Attributes["id_prawa"].Value;

          if (orderOperationdIds.Contains(operationId))
          {
            functionalityPermissionsProvider.RegisterRelation(
              new FunctionalityPermission(ModuleLicenseCode, ModuleCode + "_Zlecenia", Constants.ModuleCode + operationId));
          }
          else
          {
            // Each matched case uses continue to move to the next operation, so it skips the
            // default Main registration below. "2346" registers nothing at all.
            switch (operationId)
            {
              case "2346":
                continue;
              case "2345": // VBA
                functionalityPermissionsProvider.RegisterRelation(
                  new FunctionalityPermission(ModuleLicenseCode, "VBA", Constants.ModuleCode + operationId));
                continue;
              case "2372":
              case "2373":
              case "2374":
                functionalityPermissionsProvider.RegisterRelation(
                  new FunctionalityPermission(ModuleLicenseCode, "DIM_POS", Constants.ModuleCode + operationId));
                continue;
              case "2406":
                functionalityPermissionsProvider.RegisterRelation(
                    new FunctionalityPermission(ModuleLicenseCode, "Grupy_kontrahenci", Constants.ModuleCode + operationId));
                continue;
            }

            // domyslnie
            functionalityPermissionsProvider.RegisterRelation(new FunctionalityPermission(ModuleLicenseCode,
              Constants.MainFunctionality, Constants.ModuleCode + operationId));
          }
        }
      }
    }
  }

  public void RegisterPerrmissionDocumentTypes()
  {
    // Creates the list that the event handlers below fill and empty, so this must run before any
    // of those events fire.
    readFunctionalityPermissions = new List<FunctionalityPermission>();
    FEKOperations.OperationChanged += FEKOperations_OperationChanged;

    loginService.UserLoggingOn += LoginService_UserLoggingOn;
    loginService.UserLoggedOff += LoginService_UserLoggedOff;
    databaseManager.DatabaseClosed += DatabaseManager_DatabaseClosed;
  }

  private void RegisterFunctionalityToOperationRelations()
  {
    // Nie rejestrujemy podczas wykonywania operacji na bazie
    if (databaseManager.DatabaseProcessing)
    {
      return;
    }

    CResult.Verify(FEKOperations.GetAllOperationsWithElementKindFromCache(out var listOfOperations));
    var allRelations = functionalityPermissionsProvider.GetAllRelations().ToList();

    // Rejestrujemy tylko operacje własnego modułu, które jeszcze nie są zarejestrowane
    foreach (var tuple in listOfOperations
               .Where(i => i.Item2.Owner == ModuleCode
                           && !allRelations.Exists(rel => string.Equals(rel.Permission.Shortcut, i.Item1.Shortcut))))
    {
      // Only operations whose element kind owner equals ModuleCode are taken, and only if no
      // registered relation already has that shortcut (case-sensitive match). Shortcuts starting
      // with "DDH_" in any case go to "Uprawnienia_dokum"; all others go to Main.
      if (tuple.Item1.Shortcut.StartsWith("DDH_", StringComparison.InvariantCultureIgnoreCase))
      {
        readFunctionalityPermissions.Add(new FunctionalityPermission(ModuleLicenseCode, "Uprawnienia_dokum",
          tuple.Item1.Shortcut));
      }
      else
      {
        readFunctionalityPermissions.Add(
          new FunctionalityPermission(ModuleLicenseCode, FN_Main, tuple.Item1.Shortcut));
      }
    }

    // All collected relations are registered in one call, and the list keeps them so the
    // unregister step removes exactly these.
    functionalityPermissionsProvider.RegisterRelations(readFunctionalityPermissions);
  }

  private void UnRegisterFunctionalityToOperationRelations()
  {
    // Zakładamy, ze przy logowaniu zawsze robimy unregister co pozwala ignorować wszelkie wyjątki
    try
    {
      // Any failure during removal is swallowed. The list is cleared only after a successful
      // removal, so a failed removal keeps the entries for the next attempt.
      if (readFunctionalityPermissions.Count > 0)
      {
        functionalityPermissionsProvider.RemoveModuleRelations(readFunctionalityPermissions);
        readFunctionalityPermissions.Clear();
      }
    }
    catch
    {
    }
  }

  void LoginService_UserLoggingOn(object sender, LoggingCancelEventArgs e)
  {
    try
    {
      // Locking on the shared provider stops this unregister-then-register pair from interleaving
      // with the other handlers. Exceptions from registration are rethrown to the event raiser.
      lock (functionalityPermissionsProvider)
      {
        UnRegisterFunctionalityToOperationRelations();
        RegisterFunctionalityToOperationRelations();
      }
    }
    catch (Exception)
    {
      throw;
    }
  }

  void LoginService_UserLoggedOff(object sender, System.EventArgs e)
  {
    lock (functionalityPermissionsProvider)
    {
      // Logoff and database close only drop the dynamic relations; they return on the next logon
      // or operation change.
      UnRegisterFunctionalityToOperationRelations();
    }
  }

  void DatabaseManager_DatabaseClosed(object sender, Database.Interfaces.DatabaseEventArgs e)
  {
    lock (functionalityPermissionsProvider)
    {
      UnRegisterFunctionalityToOperationRelations();
    }
  }

  IResult FEKOperations_OperationChanged(object sender, OperationChangedEventArgs args)
  {
    var res = new CResult("OnlineLicencingSetuper.FEKOperations_OperationChanged");
    // During database processing the change is ignored, and a fresh result is returned without
    // touching any relations.
    if (databaseManager.DatabaseProcessing)
    {
      return res;
    }

    lock (functionalityPermissionsProvider)
    {
      UnRegisterFunctionalityToOperationRelations();
      RegisterFunctionalityToOperationRelations();
    }

    return res;
  }
}
