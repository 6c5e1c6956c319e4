// Stand-in for the Forte platform's users and permissions (Lorvomex.Common.Users: operations of element kinds, element
// kinds, secured element kinds, operation grants, roles, users; Lorvomex.Common.StructTree.Struct: IElementKind), kept in
// the company database's tables ElementKinds, Operations, Grants, Roles, RoleOperations and Users.
namespace Lorvomex.Common.StructTree.Struct
{
  using Lorvomex.Common.Defs;

  public partial interface IElementKind
  {
    IIdentifier Id { get; set; }

    string Name { get; set; }

    string Shortcut { get; set; }
  }

  public partial class CElementKind : IElementKind
  {
    public IIdentifier Id { get; set; } = new CIdentifier();

    public string Name { get; set; }

    public string Shortcut { get; set; }
  }
}

namespace Lorvomex.Common.Users
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.StructTree.Struct;

  public partial interface IOperation
  {
    IIdentifier Id { get; set; }

    string Name { get; set; }

    string Description { get; set; }

    IIdentifier ElementKindId { get; set; }
  }

  public partial class COperation : IOperation
  {
    public COperation()
    {
      Id = new CIdentifier();
    }

    public COperation(string shortcut, string name, string description)
      : this()
    {
      Shortcut = shortcut;
      Name = name;
      Description = description;
    }

    public COperation(Guid guid, string shortcut, string description)
    {
      Id = new CIdentifier(guid);
      Shortcut = shortcut;
      Name = description;
      Description = description;
    }

    public IIdentifier Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public IIdentifier ElementKindId { get; set; }

    public override string ToString()
    {
      return Shortcut + " (" + Name + ")";
    }
  }

  public partial interface IRole
  {
    IIdentifier Id { get; set; }

    string Name { get; set; }

    string Description { get; set; }

    bool SystemRole { get; set; }

    bool GlobalRole { get; set; }
  }

  public partial class CRole : IRole
  {
    public IIdentifier Id { get; set; } = new CIdentifier();

    public string Name { get; set; }

    public string Description { get; set; }

    public bool SystemRole { get; set; }

    public bool GlobalRole { get; set; }
  }

  /// <summary>Rodzaje elementów (także słowniki) w tabeli ElementKinds.</summary>
  public static partial class FElementKind
  {
    internal static DataTable Table => CompanyTables.Get("ElementKinds", "Guid", "IntId", "Name", "Shortcut", "Owner", "IsDict", "Editable", "Secured");

    internal static CElementKind FromRow(DataRow row)
    {
      return row == null ? null : new CElementKind
      {
        Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid")),
        Name = row.Str("Name"),
        Shortcut = row.Str("Shortcut"),
        Owner = row.Str("Owner")
      };
    }

    internal static DataRow Find(IIdentifier id)
    {
      return Table.FindById(id);
    }

    /// <summary>Rodzaj elementu o podanym guidzie; tworzy go, gdy go nie ma.</summary>
    internal static DataRow Ensure(Guid guid, string name, string shortcut, string owner)
    {
      var table = Table;
      var row = table.FindByGuid(guid);
      if (row == null)
      {
        row = table.AddKeyed(guid);
        row.Set("Name", name);
        row.Set("Shortcut", shortcut);
        row.Set("Owner", owner);
      }

      return row;
    }

    public static IResult GetElementKindByGuid(Guid guid, out IElementKind elementKind)
    {
      elementKind = FromRow(Table.FindByGuid(guid));
      return new CResult("GetElementKindByGuid");
    }

    public static IResult GetElementKind(IIdentifier id, out IElementKind elementKind)
    {
      elementKind = FromRow(Find(id));
      return new CResult("GetElementKind");
    }
  }

  /// <summary>Operacje rodzajów elementów w tabeli Operations.</summary>
  public static partial class FEKOperations
  {
    internal static DataTable Table => CompanyTables.Get("Operations", "Guid", "IntId", "Shortcut", "Name", "Description", "ElementKind");

    internal static COperation FromRow(DataRow row)
    {
      return row == null ? null : new COperation
      {
        Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid")),
        Shortcut = row.Str("Shortcut"),
        Name = row.Str("Name"),
        Description = row.Str("Description"),
        ElementKindId = new CIdentifier(row.GuidOf("ElementKind"))
      };
    }

    internal static DataRow Find(IIdentifier id)
    {
      return Table.FindById(id);
    }

    internal static DataRow FindByShortcut(string shortcut)
    {
      return Table.Rows().FirstOrDefault(r => r.Str("Shortcut") == shortcut);
    }

    /// <summary>Zapisuje operację w rodzaju elementu (nowa dostaje guid i klucz).</summary>
    internal static DataRow Store(IOperation operation, Guid elementKind)
    {
      var table = Table;
      var row = Find(operation.Id) ?? FindByShortcut(operation.Shortcut) ?? table.AddKeyed(operation.Id?.GuidId ?? Guid.Empty);

      row.Set("Shortcut", operation.Shortcut);
      row.Set("Name", operation.Name);
      row.Set("Description", operation.Description);
      if (elementKind != Guid.Empty)
      {
        row.Set("ElementKind", elementKind);
      }

      operation.Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      operation.ElementKindId = new CIdentifier(row.GuidOf("ElementKind"));
      return row;
    }

    internal static void Remove(Guid operation)
    {
      Table.RemoveWhere(r => r.GuidOf("Guid") == operation);
      FOPermissions.Grants.RemoveWhere(r => r.GuidOf("Operation") == operation);
      FRoles.RoleOperations.RemoveWhere(r => r.GuidOf("Operation") == operation);
    }

    public static IResult GetOperation(IIdentifier id, out IOperation operation)
    {
      operation = FromRow(Find(id));
      return new CResult("GetOperation");
    }

    public static IResult GetOperation(string shortcut, out IOperation operation)
    {
      operation = FromRow(FindByShortcut(shortcut));
      return new CResult("GetOperation");
    }

    /// <summary>Identyfikatory istniejących operacji o podanych skrótach (nieistniejące są pomijane).</summary>
    public static IResult GetOperation(ICollection<string> shortcuts, out List<IIdentifier> ids)
    {
      ids = shortcuts.Select(FindByShortcut).Where(r => r != null)
        .Select(r => (IIdentifier)new CIdentifier(r.Int("IntId"), r.GuidOf("Guid"))).ToList();
      return new CResult("GetOperation");
    }

    public static IResult GetAllOperationsForElementKind(IIdentifier elementKind, out List<IOperation> operations)
    {
      var kind = FElementKind.Find(elementKind);
      var guid = kind?.GuidOf("Guid") ?? elementKind?.GuidId ?? Guid.Empty;
      operations = Table.Rows().Where(r => r.GuidOf("ElementKind") == guid).Select(r => (IOperation)FromRow(r)).ToList();
      return new CResult("GetAllOperationsForElementKind");
    }

    public static IResult GetOperationsByShortcuts(List<string> shortcuts, out DREnumerable<COperation> operations)
    {
      operations = new DREnumerable<COperation>(shortcuts.Select(FindByShortcut).Where(r => r != null).Select(FromRow).ToList());
      return new CResult("GetOperationsByShortcuts");
    }

    public static IResult NewOperation(out IOperation operation)
    {
      operation = new COperation();
      return new CResult("NewOperation");
    }

    public static IResult AddOperation(List<IOperation> operations, IIdentifier elementKind)
    {
      var result = new CResult("AddOperation");
      var kind = FElementKind.Find(elementKind);
      if (kind == null)
      {
        return result.Add(new SCTException("Nie odnaleziono rodzaju elementu {0}.", elementKind));
      }

      foreach (var operation in operations)
      {
        Store(operation, kind.GuidOf("Guid"));
      }

      return result;
    }

    /// <summary>Dodaje operację do rodzaju elementu o podanym skrócie.</summary>
    public static IResult AddOperation(string shortcut, string name, string elementKindShortcut, out IOperation operation)
    {
      var result = new CResult("AddOperation");
      operation = null;
      var kind = FElementKind.Table.Rows().FirstOrDefault(r => r.Str("Shortcut") == elementKindShortcut);
      if (kind == null)
      {
        return result.Add(new SCTException("Nie odnaleziono rodzaju elementu \"{0}\".", elementKindShortcut));
      }

      operation = new COperation(shortcut, name, name);
      Store(operation, kind.GuidOf("Guid"));
      return result;
    }

    public static IResult SaveOperation(IOperation operation)
    {
      var result = new CResult("SaveOperation");
      if (Find(operation.Id) == null && FElementKind.Find(operation.ElementKindId) == null)
      {
        return result.Add(new SCTException("Nie odnaleziono operacji {0}.", operation.Shortcut));
      }

      Store(operation, FElementKind.Find(operation.ElementKindId)?.GuidOf("Guid") ?? Guid.Empty);
      return result;
    }

    public static IResult DeleteOperation(List<IIdentifier> operations, IIdentifier elementKind)
    {
      foreach (var row in operations.Select(Find).Where(r => r != null).ToList())
      {
        Remove(row.GuidOf("Guid"));
      }

      return new CResult("DeleteOperation");
    }
  }

  /// <summary>Zabezpieczanie rodzajów elementów (uprawnienia do elementów).</summary>
  public static partial class FPermissions
  {
    public static readonly Guid PERMISSIONS_TO_MODULES_ELEMENTKIND_GUID = new Guid("{6D1E0D3C-0F43-4F4A-9C55-1A3F0B8E2A10}");

    public static readonly Guid PERMISSIONS_TO_TALSAZO_DOCUMENT_TYPE_ELEMENTKIND_GUID = new Guid("{3B7F5C2E-8E0A-4B8C-A4D2-5D0C9E6F1B21}");

    public static IResult SecureElementKind(IIdentifier elementKind, string dataSet, string name, IOperation[] operations)
    {
      var result = new CResult("SecureElementKind");
      var kind = FElementKind.Find(elementKind);
      if (kind == null)
      {
        return result.Add(new SCTException("Nie odnaleziono rodzaju elementu {0}.", elementKind));
      }

      kind.Set("Secured", name);
      foreach (var operation in operations)
      {
        FEKOperations.Store(operation, kind.GuidOf("Guid"));
      }

      return result;
    }

    public static IResult UnsecureElementKind(IElementKind elementKind, string name, List<IOperation> operations)
    {
      var kind = FElementKind.Find(elementKind?.Id);
      kind?.Set("Secured", null);
      foreach (var operation in operations ?? new List<IOperation>())
      {
        FEKOperations.Remove(operation.Id.GuidId);
      }

      return new CResult("UnsecureElementKind");
    }
  }

  /// <summary>Operacje globalne modułów i nadawanie ich użytkownikom (tabela Grants).</summary>
  public static partial class FOPermissions
  {
    internal static DataTable Grants => CompanyTables.Get("Grants", "User", "Operation", "Allowed");

    /// <summary>Instaluje operacje w rodzaju elementu o podanym guidzie (tworzy rodzaj, gdy go nie ma).</summary>
    public static IResult Install(Guid elementKind, string owner, string elementKindName, List<IOperation> operations)
    {
      var kind = FElementKind.Ensure(elementKind, elementKindName, elementKindName, owner);
      foreach (var operation in operations)
      {
        FEKOperations.Store(operation, kind.GuidOf("Guid"));
      }

      return new CResult("Instalacja operacji: " + elementKindName);
    }

    /// <summary>Instaluje operacje w rodzaju elementu właściciela o podanej nazwie.</summary>
    public static IResult Install(string owner, string elementKindName, List<IOperation> operations)
    {
      var kind = FElementKind.Table.Rows().FirstOrDefault(r => r.Str("Owner") == owner && r.Str("Name") == elementKindName);
      return Install(kind?.GuidOf("Guid") ?? Guid.NewGuid(), owner, elementKindName, operations);
    }

    public static IResult Uninstall(Guid elementKind, List<IOperation> operations)
    {
      foreach (var operation in operations)
      {
        FEKOperations.Remove(operation.Id.GuidId);
      }

      if (!FEKOperations.Table.Rows().Any(r => r.GuidOf("ElementKind") == elementKind))
      {
        FElementKind.Table.RemoveWhere(r => r.GuidOf("Guid") == elementKind && !r.Bool("IsDict"));
      }

      return new CResult("Deinstalacja operacji");
    }

    public static IResult GrantAccess(IIdentifier user, List<IOperation> operations, bool allowed)
    {
      var result = new CResult("GrantAccess");
      if (FUsers.Find(user) == null)
      {
        return result.Add(new SCTException("Nie odnaleziono użytkownika {0}.", user));
      }

      var grants = Grants;
      foreach (var operation in operations)
      {
        var guid = operation.Id.GuidId;
        var row = grants.Rows().FirstOrDefault(r => r.GuidOf("User") == user.GuidId && r.GuidOf("Operation") == guid);
        if (row == null)
        {
          row = grants.NewRow();
          row.Set("User", user.GuidId);
          row.Set("Operation", guid);
          grants.Rows.Add(row);
        }

        row.Set("Allowed", allowed);
      }

      return result;
    }
  }

  /// <summary>Zestawy uprawnień (role) w tabelach Roles i RoleOperations.</summary>
  public static partial class FRoles
  {
    internal static DataTable Table => CompanyTables.Get("Roles", "Guid", "IntId", "Name", "Description", "SystemRole", "GlobalRole");

    internal static DataTable RoleOperations => CompanyTables.Get("RoleOperations", "Role", "Operation");

    public static IResult NewRole(out IRole role)
    {
      role = new CRole();
      return new CResult("NewRole");
    }

    public static IResult SaveRole(IRole role)
    {
      var table = Table;
      var row = table.FindByGuid(role.Id.GuidId) ?? table.AddKeyed(role.Id.GuidId);

      row.Set("Name", role.Name);
      row.Set("Description", role.Description);
      row.Set("SystemRole", role.SystemRole);
      row.Set("GlobalRole", role.GlobalRole);
      role.Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return new CResult("SaveRole");
    }

    public static IResult AddOperToRole(IIdentifier role, List<IIdentifier> operations)
    {
      var result = new CResult("AddOperToRole");
      if (Table.FindByGuid(role.GuidId) == null)
      {
        return result.Add(new SCTException("Nie odnaleziono zestawu uprawnień {0}.", role));
      }

      var links = RoleOperations;
      foreach (var operation in operations)
      {
        if (!links.Rows().Any(r => r.GuidOf("Role") == role.GuidId && r.GuidOf("Operation") == operation.GuidId))
        {
          var row = links.NewRow();
          row.Set("Role", role.GuidId);
          row.Set("Operation", operation.GuidId);
          links.Rows.Add(row);
        }
      }

      return result;
    }

    public static IResult GetRolesIdsByGuids(List<Guid> guids, out ICollection<IIdentifier> ids)
    {
      ids = Table.Rows().Where(r => guids.Contains(r.GuidOf("Guid")))
        .Select(r => (IIdentifier)new CIdentifier(r.Int("IntId"), r.GuidOf("Guid"))).ToList();
      return new CResult("GetRolesIdsByGuids");
    }

    public static IResult RemoveRoles(ICollection<IIdentifier> ids)
    {
      foreach (var id in ids ?? new List<IIdentifier>())
      {
        Table.RemoveWhere(r => r.GuidOf("Guid") == id.GuidId);
        RoleOperations.RemoveWhere(r => r.GuidOf("Role") == id.GuidId);
      }

      return new CResult("RemoveRoles");
    }
  }

  /// <summary>Użytkownicy firmy (tabela Users: Guid, IntId, Login).</summary>
  public static partial class FUsers
  {
    internal static DataTable Table => CompanyTables.Get("Users", "Guid", "IntId", "Login");

    internal static DataRow Find(IIdentifier id)
    {
      return id == null ? null : Table.FindByGuid(id.GuidId);
    }

    public static IResult GetLoginNames(out List<string> logins)
    {
      logins = Table.Rows().Select(r => r.Str("Login")).Where(l => !string.IsNullOrEmpty(l)).ToList();
      return new CResult("GetLoginNames");
    }

    public static IResult GetUser(string login, out IIdentifier id)
    {
      var row = Table.Rows().FirstOrDefault(r => string.Equals(r.Str("Login"), login, StringComparison.OrdinalIgnoreCase));
      id = row == null ? null : new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return row == null ? new CResult("GetUser").Add(new SCTException("Nie odnaleziono użytkownika {0}.", login)) : new CResult("GetUser");
    }
  }
}

namespace Lorvomex.Common.Defs
{
  using System;
  using System.Collections;
  using System.Collections.Generic;

  /// <summary>Wynik odczytu z warstwy DAL do przejrzenia (zwalniany po użyciu).</summary>
  public partial class DREnumerable<T> : IEnumerable<T>, IDisposable
  {
    private readonly IEnumerable<T> items;

    public DREnumerable(IEnumerable<T> items)
    {
      this.items = items;
    }

    public IEnumerator<T> GetEnumerator()
    {
      return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public void Dispose()
    {
    }
  }
}
