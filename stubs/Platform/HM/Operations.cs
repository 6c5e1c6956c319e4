// Stand-in for the Forte platform's operations (permissions) cache (Lorvomex.Common.Users.FEKOperations, COperation,
// IOperation, OperationChangedEventArgs; Lorvomex.Common.StructTree.Struct.IElementKind, CElementKind): the operations of
// the company database with their element kinds, kept in memory; the rest of FEKOperations stands beside it (Admin/).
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
    /// <summary>Podręczna lista operacji bazy firmy z ich rodzajami elementów.</summary>
    public static List<Tuple<IOperation, IElementKind>> OperationsCache { get; } = new List<Tuple<IOperation, IElementKind>>();

    public static event ResultEventHandler<OperationChangedEventArgs> OperationChanged;

    public static IResult GetAllOperationsWithElementKindFromCache(out IEnumerable<Tuple<IOperation, IElementKind>> operations)
    {
      operations = OperationsCache.ToList();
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
