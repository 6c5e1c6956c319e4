/*
 * Turns the Sage50c module licence code into Constants.ModuleCode.
 */
namespace PrilaDex.Forte.HM.Module;

using OnlineLicencing.Interfaces;

public class Sage50cRegisteredModuleToLicenceRelationProvider : IRegisteredModuleToLicenceRelationProvider
{
  public string GetModuleCodeForLicenceCode(string licenceCode)
  {
    // This uses an ordinal, case-sensitive comparison.
    if (string.Equals(licenceCode, Sage50cConstants.ModuleLicenseCode))
    {
      return Constants.ModuleCode;
    }

    // Any other code passes through unchanged.
    return licenceCode;
  } 
}
