// Stand-in for the Forte platform's users and permissions, the parts the CMN.Last module calls (Lorvomex.Common.Users):
// creating element kinds, operations looked up or added from any list, secured element kinds, who holds an operation
// (roles through RoleOperations, users through Grants), granting and denying it, and taking it out of a role.
namespace Lorvomex.Common.Users
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.StructTree.Struct;

  public static partial class FElementKind
  {
    public static IResult NewElementKind(out IElementKind elementKind)
    {
      elementKind = new CElementKind();
      return new CResult("NewElementKind");
    }

    /// <summary>Zapisuje rodzaj elementu (nowy dostaje klucz; guid z identyfikatora albo nowy).</summary>
    public static IResult SaveElementKind(IElementKind elementKind)
    {
      var row = Find(elementKind.Id) ?? Ensure(elementKind.Id?.GuidId ?? Guid.Empty, elementKind.Name, elementKind.Shortcut, elementKind.Owner);
      row.Set("Name", elementKind.Name);
      row.Set("Shortcut", elementKind.Shortcut);
      row.Set("Owner", elementKind.Owner);
      elementKind.Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return new CResult("SaveElementKind");
    }
  }

  public static partial class FEKOperations
  {
    /// <summary>Identyfikatory istniejących operacji o podanych skrótach (nieistniejące są pomijane).</summary>
    public static IResult GetOperation(IEnumerable<string> shortcuts, out List<IIdentifier> ids)
    {
      return GetOperation((ICollection<string>)shortcuts.ToList(), out ids);
    }

    public static IResult AddOperation(IEnumerable<IOperation> operations, IIdentifier elementKind)
    {
      return AddOperation(operations.ToList(), elementKind);
    }
  }

  public static partial class FPermissions
  {
    public static IResult IsElementKindAlreadySecured(IIdentifier elementKind, out bool secured)
    {
      var kind = FElementKind.Find(elementKind);
      secured = kind != null && kind.Str("Secured") != null;
      return kind == null ? new CResult("IsElementKindAlreadySecured").Add(new SCTException("Nie odnaleziono rodzaju elementu {0}.", elementKind)) : new CResult("IsElementKindAlreadySecured");
    }

    public static IResult SecureElementKind(IIdentifier elementKind, string dataSet, string name, IEnumerable<IOperation> operations)
    {
      return SecureElementKind(elementKind, dataSet, name, operations.ToArray());
    }

    public static IResult SecureElementKind(IElementKind elementKind, string dataSet, string name, IEnumerable<IOperation> operations)
    {
      return elementKind == null
        ? new CResult("SecureElementKind").Add(new SCTException("Nie podano rodzaju elementu do zabezpieczenia."))
        : SecureElementKind(elementKind.Id, dataSet, name, operations.ToArray());
    }

    /// <summary>Zestawy uprawnień, w których jest operacja.</summary>
    public static IResult GetRolesByEffPerm(IIdentifier operation, bool effective, out List<IIdentifier> roles)
    {
      roles = FRoles.RoleOperations.Rows().Where(r => r.GuidOf("Operation") == operation.GuidId)
        .Select(r => (IIdentifier)new CIdentifier(FRoles.Table.FindByGuid(r.GuidOf("Role"))?.Int("IntId") ?? 0, r.GuidOf("Role"))).ToList();
      return new CResult("GetRolesByEffPerm");
    }

    /// <summary>Użytkownicy, którym operację nadano wprost.</summary>
    public static IResult GetUsersByEffPerm(IIdentifier operation, bool effective, out List<IIdentifier> users)
    {
      users = FOPermissions.Grants.Rows().Where(r => r.GuidOf("Operation") == operation.GuidId && r.Bool("Allowed"))
        .Select(r => (IIdentifier)new CIdentifier(r.GuidOf("User"))).ToList();
      return new CResult("GetUsersByEffPerm");
    }

    public static IResult GrantAccess(List<IIdentifier> users, IIdentifier[] dataSets, List<IIdentifier> operations)
    {
      return SetAccess(users, operations, true);
    }

    public static IResult DenyAccess(List<IIdentifier> users, IIdentifier[] dataSets, List<IIdentifier> operations)
    {
      return SetAccess(users, operations, false);
    }

    private static IResult SetAccess(List<IIdentifier> users, List<IIdentifier> operations, bool allowed)
    {
      var result = new CResult(allowed ? "GrantAccess" : "DenyAccess");
      foreach (var user in users)
      {
        result.Add(FOPermissions.GrantAccess(user, operations.Select(o => (IOperation)new COperation { Id = o }).ToList(), allowed));
      }

      return result;
    }
  }
}
