namespace PrilaDex.Forte.HM.Module;

using System;

/// <summary>
/// ModuleCode also prefixes permission ids to form operation shortcuts. For example, id 2345 gives
/// "TALSAZO2345". CsDepartmentsPermShortcut evaluates to "doc_sec_Dostęp do działów".
/// </summary>
public static class Constants
{
  // Kod modułu dla potrzeb licencjonowania Handel.
  public const string ModuleCode = "TALSAZO";

  // Kod licencji dla modułu Handel Web API dla potrzeb licencjonowania Handel.
  public const string WebApiModuleLicenseCode = "WAH";

  // Kod licencji dla modułu Burisiness logic dla potrzeb licencjonowania Handel.
  public const string InternalModuleLicenseCode = "HMI";

  // Skrócona nazwa operacji
  public const string OperationShortcut = "TALSAZO";

  // Skrócona nazwa operacji w CS Handel
  public const string CsDepartmentsPerm = "Dostęp do działów";

  // Skrócona nazwa operacji w CS Handel z przedrostkiem
  public const string CsDepartmentsPermShortcut = "doc_sec_" + CsDepartmentsPerm;

  // ID uprawnienia pozwalającego na korzystanie z określonego modułu
  public static readonly Guid PermissionToModuleGuid = new ("96A88443-49E5-4306-9130-36050CD41E6D");

  // Główna funkcjonalność
  public static string MainFunctionality = "Main";
}
