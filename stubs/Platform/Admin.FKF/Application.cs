// Stand-in additions to the Forte platform's application services for the FKF module (004): the module's version in the
// company database (FModulesVersions.GetModuleVersionByCode, table ModulesVersions), the roles of a licensed
// functionality (PrilaDex.Functionality.FFunctionality, table FunctionalityRoles), the licence's RMK switch (ILicence;
// the licence manager still grants nothing) and the administration application's dialog (UserInteraction): nobody
// answers here, so a question is answered "no" and a notice "OK", both printed.
namespace Lorvomex.Common.Defs
{
  public static partial class FModulesVersions
  {
    public static IResult GetModuleVersionByCode(string code, out IModuleDataBaseVersion version)
    {
      version = Find(code);
      return version == null
        ? new CResult("GetModuleVersionByCode").Add(new SCTException("Moduł {0} nie jest zainstalowany w bazie firmy.", code))
        : new CResult("GetModuleVersionByCode");
    }
  }
}

namespace PrilaDex.Functionality
{
  using System.Collections.Generic;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.Users;

  public static partial class FFunctionality
  {
    public static IResult DefineFunctionalityRoles(Functionality functionality, List<IRole> roles)
    {
      var table = CompanyTables.Get("FunctionalityRoles", "Functionality", "Role");
      foreach (var role in roles)
      {
        table.RemoveWhere(r => r.Str("Functionality") == functionality.ToString() && r.GuidOf("Role") == role.Id.GuidId);
        var row = table.NewRow();
        row.Set("Functionality", functionality.ToString());
        row.Set("Role", role.Id.GuidId);
        table.Rows.Add(row);
      }

      return new CResult("Role funkcjonalności " + functionality);
    }
  }
}

namespace Lorvomex.Common.Licencing
{
  public partial interface ILicence
  {
    /// <summary>Przełącznik licencji (rozliczenia międzyokresowe, RMK).</summary>
    bool Przelacznik1 { get; }
  }
}

namespace Lorvomex.Common.Application
{
  using System;

  public enum PossibleInteractions
  {
    OK,
    YesNo
  }

  public enum InteractionResult
  {
    OK,
    Yes,
    No
  }

  /// <summary>Okno komunikatu aplikacji administracyjnej.</summary>
  public static partial class UserInteraction
  {
    public static InteractionResult ShowMessage(string message, string caption, PossibleInteractions interactions)
    {
      var answer = interactions == PossibleInteractions.YesNo ? InteractionResult.No : InteractionResult.OK;
      Console.WriteLine(caption + ": " + message + " -> " + answer);
      return answer;
    }
  }
}
