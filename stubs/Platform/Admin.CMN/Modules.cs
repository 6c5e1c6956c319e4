// Stand-in for the Forte platform's list of modules enabled in the company (Lorvomex.Common.Defs.FModulesVersions
// .GetEnabledModules): the modules whose version is registered in the company database (table ModulesVersions).
namespace Lorvomex.Common.Defs
{
  using System.Collections.Generic;
  using System.Linq;
  using Lorvomex.Common.Company;

  public static partial class FModulesVersions
  {
    public static IResult GetEnabledModules(out IEnumerable<IModuleDataBaseVersion> modules)
    {
      modules = Table.Rows().Select(r => (IModuleDataBaseVersion)FromRow(r)).ToList();
      return new CResult("GetEnabledModules");
    }
  }
}
