// Stand-in for the Forte platform's operations (permissions) cache (Lorvomex.Common.Users.FEKOperations, COperation,
// IOperation, OperationChangedEventArgs; Lorvomex.Common.StructTree.Struct.IElementKind, CElementKind): the operations of
// the company database's Operations and ElementKinds tables; the rest of FEKOperations stands beside it (Admin/).
namespace Lorvomex.Common.StructTree.Struct
{
  public partial interface IElementKind
  {
    string Owner { get; set; }
  }

  public partial class CElementKind : IElementKind
  {
    public string Owner { get; set; }
  }
}

namespace Lorvomex.Common.Users
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.StructTree.Struct;

  public partial interface IOperation
  {
    string Shortcut { get; set; }
  }

  public partial class COperation : IOperation
  {
    public string Shortcut { get; set; }
  }

  public partial class OperationChangedEventArgs : EventArgs
  {
  }

  public static partial class FEKOperations
  {
    public static event ResultEventHandler<OperationChangedEventArgs> OperationChanged;

    /// <summary>Operacje bazy firmy (tabela Operations) z ich rodzajami elementów (tabela ElementKinds).</summary>
    public static IResult GetAllOperationsWithElementKindFromCache(out IEnumerable<Tuple<IOperation, IElementKind>> operations)
    {
      operations = Table.Rows()
        .Select(row => Tuple.Create<IOperation, IElementKind>(FromRow(row), FElementKind.FromRow(FElementKind.Table.FindByGuid(row.GuidOf("ElementKind"))) ?? new CElementKind()))
        .ToList();
      return new CResult("GetAllOperationsWithElementKindFromCache");
    }

    /// <summary>Powiadamia subskrybentów o zmianie operacji; zbiera ich wyniki.</summary>
    public static IResult RaiseOperationChanged(object sender, OperationChangedEventArgs args)
    {
      var res = new CResult("OperationChanged");
      foreach (ResultEventHandler<OperationChangedEventArgs> handler in OperationChanged?.GetInvocationList() ?? new Delegate[0])
      {
        res.Add(handler(sender, args));
      }

      return res;
    }
  }
}
