// Stand-in for the Forte platform's identifier (Lorvomex.Common.Defs: IIdentifier, CIdentifier): a record's guid and int key.
namespace Lorvomex.Common.Defs
{
  using System;

  public interface IIdentifier
  {
    Guid GuidId { get; set; }

    int IntId { get; }
  }

  public partial class CIdentifier : IIdentifier, IEquatable<CIdentifier>
  {
    public CIdentifier()
    {
    }

    public CIdentifier(Guid guidId)
    {
      GuidId = guidId;
    }

    public CIdentifier(int intId, Guid guidId)
    {
      IntId = intId;
      GuidId = guidId;
    }

    public Guid GuidId { get; set; }

    public int IntId { get; set; }

    public static bool IsNullOrEmpty(IIdentifier id)
    {
      return id == null || (id.GuidId == Guid.Empty && id.IntId == 0);
    }

    public bool Equals(CIdentifier other)
    {
      return other != null && other.GuidId == GuidId && other.IntId == IntId;
    }

    public override bool Equals(object obj)
    {
      return Equals(obj as CIdentifier);
    }

    public override int GetHashCode()
    {
      return GuidId.GetHashCode() ^ IntId;
    }

    public override string ToString()
    {
      return GuidId.ToString("B");
    }
  }
}
