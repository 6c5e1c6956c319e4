// Stand-in additions to the Forte platform's users and permissions (Lorvomex.Common.Users) for the FKF module (004): role
// data and role operations, element kinds created and removed by the module, the operations of an element kind, the login
// service (current user, the user's log-on event, raised when the firm is logged on to) and the platform's operation
// guids of contractors, employees, persons, dictionaries and company data. Kept in the company database's tables
// Roles, RoleOperations, ElementKinds, Operations and Users.
namespace Lorvomex.Common.Users
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lorvomex.Common.Application;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.StructTree.Struct;

  public partial class CRole
  {
    public CRole()
    {
    }

    public CRole(CIdentifier id, string name, string description, bool systemRole, bool globalRole)
    {
      Id = id;
      Name = name;
      Description = description;
      SystemRole = systemRole;
      GlobalRole = globalRole;
    }
  }

  /// <summary>Uprawnienia efektywne: wiersz zestawu uprawnień (roli).</summary>
  public partial class DSEffPermissions
  {
    public partial class RolesRow
    {
      public int Id { get; set; }

      public Guid GUID { get; set; }

      public string Name { get; set; }
    }
  }

  public static partial class FRoles
  {
    public static IResult GetRoleData(IIdentifier id, out IRole role)
    {
      var row = id == null ? null : Table.FindByGuid(id.GuidId);
      role = row == null ? null : new CRole(new CIdentifier(row.Int("IntId"), row.GuidOf("Guid")), row.Str("Name"), row.Str("Description"),
                                              row.Bool("SystemRole"), row.Bool("GlobalRole"));
      return new CResult("GetRoleData");
    }

    public static IResult GetRoleData(Guid guid, out DSEffPermissions.RolesRow role)
    {
      var row = Table.FindByGuid(guid);
      role = row == null ? null : new DSEffPermissions.RolesRow { Id = row.Int("IntId"), GUID = row.GuidOf("Guid"), Name = row.Str("Name") };
      return new CResult("GetRoleData");
    }

    public static IResult OperInRole(IIdentifier role, IIdentifier operation, out bool exists)
    {
      exists = false;
      if (role == null || Table.FindByGuid(role.GuidId) == null)
      {
        return new CResult("OperInRole").Add(new SCTException("Nie odnaleziono zestawu uprawnień {0}.", role));
      }

      exists = RoleOperations.Rows().Any(r => r.GuidOf("Role") == role.GuidId && r.GuidOf("Operation") == operation.GuidId);
      return new CResult("OperInRole");
    }

    public static IResult RemoveOperFromRole(IIdentifier role, List<IIdentifier> operations)
    {
      var result = new CResult("RemoveOperFromRole");
      if (role == null || Table.FindByGuid(role.GuidId) == null)
      {
        return result.Add(new SCTException("Nie odnaleziono zestawu uprawnień {0}.", role));
      }

      var guids = new HashSet<Guid>(operations.Select(o => o.GuidId));
      RoleOperations.RemoveWhere(r => r.GuidOf("Role") == role.GuidId && guids.Contains(r.GuidOf("Operation")));
      return result;
    }
  }

  public static partial class FEKOperations
  {
    public static IResult GetOperations(List<IIdentifier> ids, out List<IOperation> operations)
    {
      operations = ids.Select(Find).Where(r => r != null).Select(r => (IOperation)FromRow(r)).ToList();
      return new CResult("GetOperations");
    }

    public static IResult GetAllOperationsForElementKind(IIdentifier elementKind, out List<IIdentifier> operations)
    {
      var result = GetAllOperationsForElementKind(elementKind, out List<IOperation> found);
      operations = found.Select(o => o.Id).ToList();
      return result;
    }
  }

  public static partial class FElementKind
  {
    public static IResult GetElementKindByShortcut(string shortcut, out IElementKind elementKind)
    {
      elementKind = FromRow(Table.Rows().FirstOrDefault(r => r.Str("Shortcut") == shortcut));
      return new CResult("GetElementKindByShortcut");
    }

    public static IResult GetElementKindsByOwner(List<string> owners, out DREnumerable<CElementKind> elementKinds)
    {
      elementKinds = new DREnumerable<CElementKind>(Table.Rows().Where(r => owners.Contains(r.Str("Owner"))).Select(FromRow).ToList());
      return new CResult("GetElementKindsByOwner");
    }

    public static IResult RemoveElementKind(IIdentifier id)
    {
      var row = Find(id);
      if (row != null)
      {
        Table.Rows.Remove(row);
      }

      return new CResult("RemoveElementKind");
    }
  }

  /// <summary>Usługa logowania: bieżący użytkownik (zalogowany do firmy) i zdarzenie jego zalogowania.</summary>
  public static partial class FLoginService
  {
    private static event ResultEventHandler<EventArgs> userLoggedOn;

    /// <summary>Zalogowanie użytkownika następuje z zalogowaniem do firmy (FApplication.FirmLoggedOn).</summary>
    public static event ResultEventHandler<EventArgs> UserLoggedOn
    {
      add
      {
        FApplication.FirmLoggedOn -= FirmLoggedOn;
        FApplication.FirmLoggedOn += FirmLoggedOn;
        userLoggedOn += value;
      }

      remove
      {
        userLoggedOn -= value;
      }
    }

    public static IResult GetCurrentUserId(out IIdentifier userId)
    {
      userId = null;
      if (string.IsNullOrEmpty(FApplication.CurrentUser))
      {
        return new CResult("GetCurrentUserId").Add(new SCTException("Nikt nie jest zalogowany do firmy."));
      }

      return FUsers.GetUser(FApplication.CurrentUser, out userId);
    }

    private static IResult FirmLoggedOn(object sender, EventArgs args)
    {
      var result = new CResult("Zalogowanie użytkownika " + FApplication.CurrentUser);
      foreach (ResultEventHandler<EventArgs> handler in userLoggedOn?.GetInvocationList() ?? new Delegate[0])
      {
        try
        {
          result.Check(handler(null, EventArgs.Empty));
        }
        catch (Exception ex)
        {
          result.Add(ex);
        }
      }

      return result;
    }
  }
}

namespace Lorvomex.Common.Subjects.Contractors
{
  using System;

  public static partial class FContractors
  {
    public static partial class OperationsGuids
    {
      public static readonly Guid Access = new Guid("{0C7B6E1A-4F3D-4B8E-9A51-7D2C3E4F5A61}");
      public static readonly Guid View = new Guid("{1D8C7F2B-5A4E-4C9F-8B62-8E3D4F5A6B72}");
      public static readonly Guid Remove = new Guid("{2E9D803C-6B5F-4DA0-9C73-9F4E5A6B7C83}");
      public static readonly Guid EditIdentify = new Guid("{3FAE914D-7C60-4EB1-AD84-A05F6B7C8D94}");
      public static readonly Guid Edit = new Guid("{40BFA25E-8D71-4FC2-BE95-B1607C8D9EA5}");
      public static readonly Guid Activity = new Guid("{51C0B36F-9E82-40D3-CFA6-C2718D9EAFB6}");
    }
  }
}

namespace Lorvomex.Common.Subjects.Employees
{
  using System;

  public static partial class FEmployees
  {
    public static partial class OperationsGuids
    {
      public static readonly Guid Access = new Guid("{62D1C470-AF93-41E4-D0B7-D3829EAFB0C7}");
      public static readonly Guid Activity = new Guid("{73E2D581-B0A4-42F5-E1C8-E493AFB0C1D8}");
      public static readonly Guid SecurePD = new Guid("{84F3E692-C1B5-4306-F2D9-F5A4B0C1D2E9}");
    }
  }
}

namespace Lorvomex.Common.Subjects.Persons
{
  using System;

  public static partial class FPersons
  {
    public static partial class OperationsGuids
    {
      public static readonly Guid Access = new Guid("{9504F7A3-D2C6-4417-83EA-06B5C1D2E3FA}");
    }
  }
}

namespace Lorvomex.Common.StructTree.Struct
{
  using System;

  public static partial class FDicts
  {
    public static partial class OperationsGuids
    {
      public static readonly Guid AddDict = new Guid("{A61508B4-E3D7-4528-94FB-17C6D2E3F40B}");
    }
  }
}

namespace Lorvomex.Common.Defs
{
  using System;

  public static partial class FCompany
  {
    /// <summary>Operacja zmiany danych firmy.</summary>
    public static readonly Guid DataChangeOperationGuid = new Guid("{B72619C5-F4E8-4639-A50C-28D7E3F4051C}");
  }
}
