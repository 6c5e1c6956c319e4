/*
 * Holds the settable licence code chosen for the running product line. The modules fill it with a
 * ModuleProductLine name such as "H50", which matches the constants classes below.
 */
namespace PrilaDex.Forte.HM.Module;

public interface IModuleLicenceProperties
{
  string ModuleLicenceCode { get; set; }
}

public class ModuleLicenceProperties : IModuleLicenceProperties
{
  // Platform kod platformy dla sage50c
  public string ModuleLicenceCode { get; set; }

  public ModuleLicenceProperties(string licenceCode)
  {
    ModuleLicenceCode = licenceCode;
  }
}

public enum ModuleProductLine
{ 
  TALSAZO,
  H50
}

public static class TALSAZOConstants
{
  public const string ModuleLicenseCode = "TALSAZO";
}

public static class Sage50cConstants
{
  public const string ModuleLicenseCode = "H50";
}
