// Stand-in for the Forte platform's dictionaries with their extended attributes (Lorvomex.Common.StructTree.Struct: FDicts
// GetDict / SaveDict / DictionaryExists, IDict.ExtendedAttributes / AddExtendedAttribute, IDataTargetFasade, CExAttribute):
// a dictionary's attributes are kept in the DictAttributes column of its ElementKinds row, one attribute a line
// (description, name, value, visible, for elements; tab-separated).
namespace Lorvomex.Common.StructTree.Struct
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.Users;

  public partial class CExAttribute
  {
    public CExAttribute(string description, string name, object value)
      : this(description, name, value, false)
    {
    }

    /// <summary>Atrybut słownika opisujący atrybut jego elementów (a nie ustawienie samego słownika).</summary>
    public bool ForElements { get; set; }
  }

  /// <summary>Obiekt danych platformy zapisywany w całości (CompleteRead) albo tylko w odczytanych polach.</summary>
  public partial interface IDataTargetFasade
  {
    bool CompleteRead { get; set; }
  }

  public partial interface IDict
  {
    IList<IExAttribute> ExtendedAttributes { get; }

    void AddExtendedAttribute(string description, string name, string value, bool visible, bool forElements);
  }

  public partial class CDict : IDataTargetFasade
  {
    public IList<IExAttribute> ExtendedAttributes { get; } = new List<IExAttribute>();

    public bool CompleteRead { get; set; }

    public void AddExtendedAttribute(string description, string name, string value, bool visible, bool forElements)
    {
      ExtendedAttributes.Add(new CExAttribute(description, name, value, visible) { ForElements = forElements });
    }
  }

  public static partial class FDicts
  {
    /// <summary>Słownik z atrybutami rozszerzonymi (null, gdy słownika nie ma).</summary>
    public static IResult GetDict(IIdentifier id, out IDict dict)
    {
      var row = FElementKind.Find(id);
      dict = null;
      if (row != null && row.Bool("IsDict"))
      {
        var read = FromRow(row);
        foreach (var line in (row.Str("DictAttributes") ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
          var fields = line.Split('\t');
          read.AddExtendedAttribute(fields[0], fields[1], fields[2], fields[3] == "1", fields[4] == "1");
        }

        dict = read;
      }

      return new CResult("GetDict");
    }

    /// <summary>Zapisuje nazwę słownika, a gdy obiekt odczytano w całości (CompleteRead), także jego atrybuty rozszerzone.</summary>
    public static IResult SaveDict(IDict dict)
    {
      var result = new CResult("SaveDict");
      var row = FElementKind.Find(dict.Id);
      if (row == null || !row.Bool("IsDict"))
      {
        return result.Add(new SCTException("Nie odnaleziono słownika {0}.", dict.Id));
      }

      if (dict is CDict named && named.Name != null)
      {
        row.Set("Name", named.Name);
      }

      if (dict is IDataTargetFasade fasade && fasade.CompleteRead)
      {
        row.Set("DictAttributes", string.Join("\n", dict.ExtendedAttributes.Select(a => string.Join("\t",
          (a as CExAttribute)?.Description ?? string.Empty,
          a.Name,
          Convert.ToString(a.Value, CultureInfo.InvariantCulture),
          (a as CExAttribute)?.Required == true ? "1" : "0",
          (a as CExAttribute)?.ForElements == true ? "1" : "0"))));
      }

      return result;
    }

    public static IResult DictionaryExists(Guid guid, out bool exists)
    {
      exists = Find(guid) != null;
      return new CResult("DictionaryExists");
    }
  }
}
