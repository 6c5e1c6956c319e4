// Stand-in for the Forte platform's structure tree (Lorvomex.Common.StructTree.Struct: dictionaries, elements and their
// extended attributes, relations, classifications and their definitions, dimensions, scalar groups; .Tree: trees;
// .Struct.DataSetStruct: the elements table), kept in the company database's tables ElementKinds (dictionaries are
// element kinds), Elements, Relations, ClasificationDefs, Clasifications, ClasifiedRecords, Dimensions, ScalarGroups,
// Scalars and Trees.
namespace Lorvomex.Common.StructTree.Struct
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Globalization;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.Users;

  public partial interface IExAttribute
  {
    string Name { get; }

    object Value { get; set; }
  }

  public partial class CExAttribute : IExAttribute
  {
    public CExAttribute(string description, string name, object value, bool required)
    {
      Description = description;
      Name = name;
      Value = value;
      Required = required;
    }

    public string Description { get; }

    public string Name { get; }

    public object Value { get; set; }

    public bool Required { get; }

    public override string ToString()
    {
      return Name + "=" + Convert.ToString(Value, CultureInfo.InvariantCulture);
    }
  }

  public partial interface IElement
  {
    IIdentifier Id { get; set; }

    IIdentifier ElementKind { get; set; }

    string Shortcut { get; set; }

    string Title { get; set; }

    string Description { get; set; }

    bool Active { get; set; }

    IExAttribute[] ExtendedAttributes { get; set; }
  }

  public partial class CElement : IElement
  {
    public IIdentifier Id { get; set; } = new CIdentifier();

    public IIdentifier ElementKind { get; set; }

    public string Shortcut { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }

    public bool Active { get; set; }

    public IExAttribute[] ExtendedAttributes { get; set; } = new IExAttribute[0];
  }

  public partial interface IDict
  {
    IIdentifier Id { get; }

    string Shortcut { get; }
  }

  public partial class CDict : IDict
  {
    public IIdentifier Id { get; set; }

    public string Name { get; set; }

    public string Shortcut { get; set; }
  }

  /// <summary>Słowniki: rodzaje elementów oznaczone IsDict.</summary>
  public static partial class FDicts
  {
    internal static DataRow Find(Guid guid)
    {
      var row = FElementKind.Table.FindByGuid(guid);
      return row != null && row.Bool("IsDict") ? row : null;
    }

    internal static CDict FromRow(DataRow row)
    {
      return row == null ? null : new CDict { Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid")), Name = row.Str("Name"), Shortcut = row.Str("Shortcut") };
    }

    public static IResult GetDictByGuid(Guid guid, out IDict dict)
    {
      dict = FromRow(Find(guid));
      return new CResult("GetDictByGuid");
    }

    public static IResult GetDictionaryIdFromGuid(Guid guid, out int id)
    {
      id = Find(guid)?.Int("IntId") ?? 0;
      return new CResult("GetDictionaryIdFromGuid");
    }

    public static IResult GetDictionariesIdsByGuids(List<Guid> guids, out IList<IIdentifier> ids)
    {
      ids = guids.Select(Find).Where(r => r != null).Select(r => (IIdentifier)new CIdentifier(r.Int("IntId"), r.GuidOf("Guid"))).ToList();
      return new CResult("GetDictionariesIdsByGuids");
    }

    /// <summary>Usuwa słowniki, które nie mają już elementów (pozostałe zostają).</summary>
    public static IResult TryRemoveDicts(IList<IIdentifier> ids)
    {
      foreach (var id in ids ?? new List<IIdentifier>())
      {
        if (!FElements.Table.Rows().Any(r => r.GuidOf("ElementKind") == id.GuidId))
        {
          FElementKind.Table.RemoveWhere(r => r.GuidOf("Guid") == id.GuidId && r.Bool("IsDict"));
        }
      }

      return new CResult("TryRemoveDicts");
    }
  }

  /// <summary>Elementy słowników i rodzajów (tabela Elements, atrybuty rozszerzone jako nazwa=wartość;...).</summary>
  public static partial class FElements
  {
    internal static DataTable Table => CompanyTables.Get("Elements", "Guid", "IntId", "ElementKind", "Shortcut", "Title", "Description", "Active", "ExAttributes");

    internal static Guid KindGuid(IIdentifier elementKind)
    {
      return FElementKind.Find(elementKind)?.GuidOf("Guid") ?? elementKind?.GuidId ?? Guid.Empty;
    }

    internal static CElement FromRow(DataRow row)
    {
      if (row == null)
      {
        return null;
      }

      var kind = FElementKind.Table.FindByGuid(row.GuidOf("ElementKind"));
      return new CElement
      {
        Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid")),
        ElementKind = new CIdentifier(kind?.Int("IntId") ?? 0, row.GuidOf("ElementKind")),
        Shortcut = row.Str("Shortcut"),
        Title = row.Str("Title"),
        Description = row.Str("Description"),
        Active = row.Bool("Active"),
        ExtendedAttributes = (row.Str("ExAttributes") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
          .Select(a => a.Split(new[] { '=' }, 2))
          .Select(a => (IExAttribute)new CExAttribute(string.Empty, a[0], a.Length > 1 ? a[1] : null, false))
          .ToArray()
      };
    }

    public static IResult NewElement(out IElement element)
    {
      element = new CElement();
      return new CResult("NewElement");
    }

    public static IResult SaveElement(IElement element)
    {
      var result = new CResult("SaveElement");
      var kind = FElementKind.Find(element.ElementKind);
      if (kind == null)
      {
        return result.Add(new SCTException("Nie odnaleziono rodzaju elementu {0} dla elementu \"{1}\".", element.ElementKind, element.Shortcut));
      }

      var table = Table;
      var row = (element.Id == null ? null : (element.Id.GuidId != Guid.Empty ? table.FindByGuid(element.Id.GuidId) : table.FindByInt(element.Id.IntId)))
        ?? table.AddKeyed(element.Id?.GuidId ?? Guid.Empty);

      row.Set("ElementKind", kind.GuidOf("Guid"));
      row.Set("Shortcut", element.Shortcut);
      row.Set("Title", element.Title);
      row.Set("Description", element.Description);
      row.Set("Active", element.Active);
      row.Set("ExAttributes", string.Join(";", (element.ExtendedAttributes ?? new IExAttribute[0])
        .Select(a => a.Name + "=" + Convert.ToString(a.Value, CultureInfo.InvariantCulture))));
      element.Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return result;
    }

    public static IResult GetElementByGuid(Guid guid, out IElement element)
    {
      element = FromRow(Table.FindByGuid(guid));
      return new CResult("GetElementByGuid");
    }

    public static IResult GetElementByShortcut(string shortcut, IIdentifier elementKind, bool onlyActive, out IElement element)
    {
      var kind = KindGuid(elementKind);
      element = FromRow(Table.Rows().FirstOrDefault(r => r.GuidOf("ElementKind") == kind && r.Str("Shortcut") == shortcut && (!onlyActive || r.Bool("Active"))));
      return new CResult("GetElementByShortcut");
    }

    public static IResult GetElements(IIdentifier elementKind, out DREnumerable<CElement> elements)
    {
      var kind = KindGuid(elementKind);
      elements = new DREnumerable<CElement>(Table.Rows().Where(r => r.GuidOf("ElementKind") == kind).Select(FromRow).ToList());
      return new CResult("GetElements");
    }

    public static IResult GetElementsCount(IIdentifier elementKind, out int count)
    {
      var kind = KindGuid(elementKind);
      count = Table.Rows().Count(r => r.GuidOf("ElementKind") == kind);
      return new CResult("GetElementsCount");
    }

    public static IResult GetElementsIdsByGuids(IIdentifier elementKind, List<Guid> guids, out IList<IIdentifier> ids)
    {
      var kind = KindGuid(elementKind);
      ids = Table.Rows().Where(r => r.GuidOf("ElementKind") == kind && guids.Contains(r.GuidOf("Guid")))
        .Select(r => (IIdentifier)new CIdentifier(r.Int("IntId"), r.GuidOf("Guid"))).ToList();
      return new CResult("GetElementsIdsByGuids");
    }

    public static IResult RemoveElements(IList<IIdentifier> ids)
    {
      var guids = new HashSet<Guid>(ids.Select(i => i.GuidId));
      Table.RemoveWhere(r => guids.Contains(r.GuidOf("Guid")));
      return new CResult("RemoveElements");
    }
  }

  /// <summary>Powiązania elementów (tabela Relations: Element, Related).</summary>
  public static partial class FRelations
  {
    public static IResult DeleteRelationByElement(IIdentifier element)
    {
      CompanyTables.Get("Relations", "Element", "Related")
        .RemoveWhere(r => r.GuidOf("Element") == element.GuidId || r.GuidOf("Related") == element.GuidId);
      return new CResult("DeleteRelationByElement");
    }
  }

  public partial interface IDimension
  {
    IIdentifier Id { get; set; }

    string Symbol { get; set; }

    string Name { get; set; }

    Type DimCLRType { get; set; }

    IIdentifier ElementKind { get; set; }
  }

  public partial interface IClasificationDimension
  {
    IIdentifier Id { get; set; }

    int DimOrder { get; set; }

    bool DimActive { get; set; }
  }

  public partial class CClasificationDimension : IClasificationDimension, IDimension
  {
    public CClasificationDimension()
    {
    }

    public CClasificationDimension(IDimension dimension)
    {
      Id = dimension.Id;
      Symbol = dimension.Symbol;
      Name = dimension.Name;
      DimCLRType = dimension.DimCLRType;
      ElementKind = dimension.ElementKind;
      if (dimension is CClasificationDimension other)
      {
        DefaultValue = other.DefaultValue;
        DimActive = other.DimActive;
        DimVisible = other.DimVisible;
      }
    }

    public IIdentifier Id { get; set; }

    public string Symbol { get; set; }

    public string Name { get; set; }

    public Type DimCLRType { get; set; }

    public object DefaultValue { get; set; }

    public bool DimActive { get; set; }

    public bool DimVisible { get; set; }

    public IIdentifier ElementKind { get; set; }

    public int DimOrder { get; set; }
  }

  /// <summary>Wymiary (tabela Dimensions).</summary>
  public static partial class FDimensions
  {
    internal static DataTable Table => CompanyTables.Get("Dimensions", "Guid", "IntId", "Symbol", "Name", "Type", "DefaultValue", "Active", "Visible", "ElementKind");

    public static IResult DimensionExists(IIdentifier id, out bool exists)
    {
      exists = Table.FindByGuid(id.GuidId) != null;
      return new CResult("DimensionExists");
    }

    public static IResult Save(CClasificationDimension dimension)
    {
      var table = Table;
      var row = table.FindByGuid(dimension.Id.GuidId) ?? table.AddKeyed(dimension.Id.GuidId);

      row.Set("Symbol", dimension.Symbol);
      row.Set("Name", dimension.Name);
      row.Set("Type", dimension.DimCLRType?.FullName);
      row.Set("DefaultValue", dimension.DefaultValue);
      row.Set("Active", dimension.DimActive);
      row.Set("Visible", dimension.DimVisible);
      row.Set("ElementKind", dimension.ElementKind == null ? (Guid?)null : FElements.KindGuid(dimension.ElementKind));
      dimension.Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return new CResult("Zapis wymiaru " + dimension.Symbol);
    }

    internal static CClasificationDimension FromRow(DataRow row)
    {
      return row == null ? null : new CClasificationDimension
      {
        Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid")),
        Symbol = row.Str("Symbol"),
        Name = row.Str("Name"),
        DimCLRType = row.Str("Type") == null ? null : Type.GetType(row.Str("Type")),
        DefaultValue = row.Str("DefaultValue"),
        DimActive = row.Bool("Active"),
        DimVisible = row.Bool("Visible"),
        ElementKind = row.GuidOf("ElementKind") == Guid.Empty ? null : new CIdentifier(row.GuidOf("ElementKind"))
      };
    }

    public static IResult GetDimension(IIdentifier id, out IDimension dimension)
    {
      dimension = FromRow(Table.FindByGuid(id.GuidId));
      return dimension == null
        ? new CResult("GetDimension").Add(new SCTException("Nie odnaleziono wymiaru {0}.", id))
        : new CResult("GetDimension");
    }

    public static IResult GetDimensionsIdsByGuids(ICollection<Guid> guids, out IList<IIdentifier> ids)
    {
      ids = Table.Rows().Where(r => guids.Contains(r.GuidOf("Guid")))
        .Select(r => (IIdentifier)new CIdentifier(r.Int("IntId"), r.GuidOf("Guid"))).ToList();
      return new CResult("GetDimensionsIdsByGuids");
    }

    /// <summary>Wymiary, których wartościami są elementy podanych rodzajów (słowników).</summary>
    public static IResult GetDimensionsIdsByElementsGuids(List<Guid> elementKinds, out IList<IIdentifier> ids)
    {
      ids = Table.Rows().Where(r => elementKinds.Contains(r.GuidOf("ElementKind")))
        .Select(r => (IIdentifier)new CIdentifier(r.Int("IntId"), r.GuidOf("Guid"))).ToList();
      return new CResult("GetDimensionsIdsByElementsGuids");
    }

    /// <summary>Usuwa wymiary, także z definicji klasyfikacji.</summary>
    public static IResult RemoveDimensions(IList<IIdentifier> ids)
    {
      var guids = new HashSet<Guid>((ids ?? new List<IIdentifier>()).Select(i => i.GuidId));
      Table.RemoveWhere(r => guids.Contains(r.GuidOf("Guid")));
      foreach (var def in FClasifications.Defs.Rows())
      {
        def.Set("Dimensions", string.Join(";", FClasifications.DimensionEntries(def).Where(d => !guids.Contains(d.Item1))
          .Select(d => d.Item1.ToString("D") + ":" + d.Item2 + ":" + d.Item3)));
      }

      return new CResult("RemoveDimensions");
    }
  }

  public partial interface IClasificationDef
  {
    IIdentifier Id { get; set; }

    byte BIDimsMaxCount { get; set; }

    List<IClasificationDimension> ClasificationDimensions { get; }
  }

  public partial class CClasificationDef : IClasificationDef
  {
    public IIdentifier Id { get; set; } = new CIdentifier();

    public string Name { get; set; }

    public string Description { get; set; }

    public string Application { get; set; }

    public string Owner { get; set; }

    public byte BIDimsMaxCount { get; set; }

    public IIdentifier[] DimensionsIds { get; set; } = new IIdentifier[0];

    public List<IClasificationDimension> ClasificationDimensions { get; } = new List<IClasificationDimension>();
  }

  public partial interface IClasification
  {
    IIdentifier Id { get; }

    string TableName { get; set; }

    bool UseIntFK { get; set; }

    string FKColumnName { get; set; }

    string TableNamePrefix { get; set; }

    bool SaveDictValues { get; set; }
  }

  public partial class CClasification : IClasification
  {
    public CClasification(IIdentifier id, CClasificationDef definition, string name, string description, string label, string sourceTable,
                          string owner, bool useIntFK, string fkColumnName, string tableName, object tableNamePrefix = null)
    {
      Id = id;
      Definition = definition;
      Name = name;
      Description = description;
      Label = label;
      SourceTable = sourceTable;
      Owner = owner;
      UseIntFK = useIntFK;
      FKColumnName = fkColumnName;
      TableName = tableName;
      TableNamePrefix = tableNamePrefix as string;
    }

    public IIdentifier Id { get; set; }

    public CClasificationDef Definition { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string Label { get; set; }

    public string SourceTable { get; set; }

    public string Owner { get; set; }

    public bool UseIntFK { get; set; }

    public string FKColumnName { get; set; }

    public string TableName { get; set; }

    public string TableNamePrefix { get; set; }

    public bool SaveDictValues { get; set; }
  }

  /// <summary>Definicje klasyfikacji, klasyfikacje i klasyfikowane rekordy.</summary>
  public static partial class FClasifications
  {
    internal static DataTable Defs => CompanyTables.Get("ClasificationDefs", "Guid", "IntId", "Name", "Description", "Application", "Owner", "BIDimsMaxCount", "Dimensions");

    internal static DataTable Table => CompanyTables.Get("Clasifications", "Guid", "IntId", "Definition", "Name", "Description", "Label", "SourceTable",
                                                         "Owner", "UseIntFK", "FKColumnName", "TableName", "TableNamePrefix", "SaveDictValues");

    /// <summary>Wymiary definicji zapisane jako guid:kolejność:aktywny;...</summary>
    internal static List<Tuple<Guid, int, bool>> DimensionEntries(DataRow def)
    {
      return (def.Str("Dimensions") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
        .Select(d => d.Split(':'))
        .Select(d => Tuple.Create(new Guid(d[0]), int.Parse(d[1], CultureInfo.InvariantCulture), bool.Parse(d[2])))
        .ToList();
    }

    /// <summary>Wymiary definicji z kolejnością i aktywnością zapisanymi w definicji (wymiary usunięte są pomijane).</summary>
    internal static IEnumerable<CClasificationDimension> Dimensions(DataRow def)
    {
      foreach (var entry in DimensionEntries(def))
      {
        var dimension = FDimensions.FromRow(FDimensions.Table.FindByGuid(entry.Item1));
        if (dimension != null)
        {
          dimension.DimOrder = entry.Item2;
          dimension.DimActive = entry.Item3;
          yield return dimension;
        }
      }
    }

    private static IList<IIdentifier> Ids(DataTable table, IEnumerable<Guid> guids)
    {
      return table.Rows().Where(r => guids.Contains(r.GuidOf("Guid"))).Select(r => (IIdentifier)new CIdentifier(r.Int("IntId"), r.GuidOf("Guid"))).ToList();
    }

    public static IResult GetClasification(IIdentifier id, out IClasification clasification)
    {
      var row = Table.FindByGuid(id.GuidId);
      clasification = row == null ? null : new CClasification(new CIdentifier(row.Int("IntId"), row.GuidOf("Guid")), null, row.Str("Name"),
        row.Str("Description"), row.Str("Label"), row.Str("SourceTable"), row.Str("Owner"), row.Bool("UseIntFK"), row.Str("FKColumnName"), row.Str("TableName"),
        row.Str("TableNamePrefix")) { SaveDictValues = row.Bool("SaveDictValues") };
      return row == null
        ? new CResult("GetClasification").Add(new SCTException("Nie odnaleziono klasyfikacji {0}.", id))
        : new CResult("GetClasification");
    }

    public static IResult GetClasificationDef(IIdentifier id, out IClasificationDef definition)
    {
      var row = Defs.FindByGuid(id.GuidId);
      definition = null;
      if (row == null)
      {
        return new CResult("GetClasificationDef").Add(new SCTException("Nie odnaleziono definicji klasyfikacji {0}.", id));
      }

      var def = new CClasificationDef
      {
        Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid")),
        Name = row.Str("Name"),
        Description = row.Str("Description"),
        Application = row.Str("Application"),
        Owner = row.Str("Owner"),
        BIDimsMaxCount = (byte)row.Int("BIDimsMaxCount")
      };
      def.ClasificationDimensions.AddRange(Dimensions(row));
      definition = def;
      return new CResult("GetClasificationDef");
    }

    public static IResult GetClasificationsIdsByGuids(List<Guid> guids, out IList<IIdentifier> ids)
    {
      ids = Ids(Table, guids);
      return new CResult("GetClasificationsIdsByGuids");
    }

    public static IResult GetClasificationsDefsIdsByGuids(List<Guid> guids, out IList<IIdentifier> ids)
    {
      ids = Ids(Defs, guids);
      return new CResult("GetClasificationsDefsIdsByGuids");
    }

    public static IResult GetClasificationTableFullName(IIdentifier id, out string tableName)
    {
      var row = id == null ? null : Table.FindByGuid(id.GuidId);
      tableName = row == null ? null : "[" + (row.Str("TableNamePrefix") ?? "dbo") + "].[" + row.Str("TableName") + "]";
      return row == null
        ? new CResult("GetClasificationTableFullName").Add(new SCTException("Nie odnaleziono klasyfikacji {0}.", id))
        : new CResult("GetClasificationTableFullName");
    }

    public static IResult SaveClasification(IClasification clasification)
    {
      var row = Table.FindByGuid(clasification.Id.GuidId);
      if (row == null)
      {
        return new CResult("SaveClasification").Add(new SCTException("Nie odnaleziono klasyfikacji {0}.", clasification.Id));
      }

      row.Set("TableName", clasification.TableName);
      row.Set("UseIntFK", clasification.UseIntFK);
      row.Set("FKColumnName", clasification.FKColumnName);
      row.Set("TableNamePrefix", clasification.TableNamePrefix);
      row.Set("SaveDictValues", clasification.SaveDictValues);
      return new CResult("SaveClasification");
    }

    /// <summary>Zapisuje definicję klasyfikacji z jej wymiarami (wymiar o tym samym guidzie raz).</summary>
    public static IResult SaveClasificationDef(IClasificationDef definition)
    {
      var table = Defs;
      var row = table.FindByGuid(definition.Id.GuidId) ?? table.AddKeyed(definition.Id.GuidId);

      var dimensions = DimensionEntries(row).ToDictionary(d => d.Item1);
      if (definition is CClasificationDef def)
      {
        row.Set("Name", def.Name);
        row.Set("Description", def.Description);
        row.Set("Application", def.Application);
        row.Set("Owner", def.Owner);
        foreach (var id in def.DimensionsIds ?? new IIdentifier[0])
        {
          dimensions[id.GuidId] = Tuple.Create(id.GuidId, dimensions.Count, true);
        }
      }

      foreach (var dimension in definition.ClasificationDimensions)
      {
        dimensions[dimension.Id.GuidId] = Tuple.Create(dimension.Id.GuidId, dimension.DimOrder, dimension.DimActive);
      }

      row.Set("BIDimsMaxCount", definition.BIDimsMaxCount);
      row.Set("Dimensions", string.Join(";", dimensions.Values.OrderBy(d => d.Item2).Select(d => d.Item1.ToString("D") + ":" + d.Item2 + ":" + d.Item3)));
      definition.Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return new CResult("SaveClasificationDef");
    }

    public static IResult AddClasification(CClasification clasification, bool replace)
    {
      var result = new CResult("AddClasification " + clasification.Name);
      var definition = clasification.Definition == null ? null : Defs.FindByGuid(clasification.Definition.Id.GuidId);
      if (definition == null)
      {
        return result.Add(new SCTException("Nie odnaleziono definicji klasyfikacji \"{0}\".", clasification.Name));
      }

      var table = Table;
      var row = table.FindByGuid(clasification.Id.GuidId);
      if (row != null && !replace)
      {
        return result;
      }

      row = row ?? table.AddKeyed(clasification.Id.GuidId);
      row.Set("Definition", definition.GuidOf("Guid"));
      row.Set("Name", clasification.Name);
      row.Set("Description", clasification.Description);
      row.Set("Label", clasification.Label);
      row.Set("SourceTable", clasification.SourceTable);
      row.Set("Owner", clasification.Owner);
      row.Set("UseIntFK", clasification.UseIntFK);
      row.Set("FKColumnName", clasification.FKColumnName);
      row.Set("TableName", clasification.TableName);
      row.Set("TableNamePrefix", clasification.TableNamePrefix);
      row.Set("SaveDictValues", clasification.SaveDictValues);
      clasification.Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return result;
    }

    public static IResult AddClasification(IIdentifier definitionId, Guid guid, string name, string description, string label, string sourceTable,
                                           bool useIntFK, out IIdentifier id)
    {
      var definition = Defs.FindByGuid(definitionId.GuidId);
      var clasification = new CClasification(new CIdentifier(guid), new CClasificationDef { Id = definitionId }, name, description, label, sourceTable,
        definition?.Str("Owner"), useIntFK, "Id", sourceTable + "Classification");
      var result = AddClasification(clasification, false);
      id = clasification.Id;
      return result;
    }

    public static IResult RemoveClasifications(IList<IIdentifier> ids)
    {
      var guids = new HashSet<Guid>((ids ?? new List<IIdentifier>()).Select(i => i.GuidId));
      Table.RemoveWhere(r => guids.Contains(r.GuidOf("Guid")));
      CompanyTables.Get("ClasifiedRecords", "Clasification", "Record", "Dimension", "Value").RemoveWhere(r => guids.Contains(r.GuidOf("Clasification")));
      return new CResult("RemoveClasifications");
    }

    /// <summary>Usuwa definicje; z <paramref name="withClasifications"/> także ich klasyfikacje (bez tego - tylko definicje bez klasyfikacji).</summary>
    public static IResult RemoveClasificationsDefinitions(IList<IIdentifier> ids, bool withClasifications)
    {
      var result = new CResult("RemoveClasificationsDefinitions");
      var guids = new HashSet<Guid>((ids ?? new List<IIdentifier>()).Select(i => i.GuidId));
      var used = Table.Rows().Where(r => guids.Contains(r.GuidOf("Definition"))).ToList();
      if (used.Count > 0 && !withClasifications)
      {
        return result.Add(new SCTException("Definicja klasyfikacji ma klasyfikacje: {0}.", string.Join(", ", used.Select(r => r.Str("Name")))));
      }

      RemoveClasifications(used.Select(r => (IIdentifier)new CIdentifier(r.GuidOf("Guid"))).ToList());
      Defs.RemoveWhere(r => guids.Contains(r.GuidOf("Guid")));
      return result;
    }

    public static IResult ClasifyRecord(IIdentifier clasification, IIdentifier record, Dictionary<IIdentifier, object> values)
    {
      var result = new CResult("ClasifyRecord");
      if (Table.FindByGuid(clasification.GuidId) == null)
      {
        return result.Add(new SCTException("Nie odnaleziono klasyfikacji {0}.", clasification));
      }

      var table = CompanyTables.Get("ClasifiedRecords", "Clasification", "Record", "Dimension", "Value");
      foreach (var value in values)
      {
        var row = table.NewRow();
        row.Set("Clasification", clasification.GuidId);
        row.Set("Record", record.GuidId != Guid.Empty ? (object)record.GuidId : record.IntId);
        row.Set("Dimension", value.Key.GuidId);
        row.Set("Value", value.Value);
        table.Rows.Add(row);
      }

      return result;
    }
  }

  /// <summary>Grupy skalarów (wartości liczbowe klasyfikowane jak rekordy): tabele ScalarGroups i Scalars.</summary>
  public static partial class FScalars
  {
    internal static DataTable Groups => CompanyTables.Get("ScalarGroups", "Guid", "IntId", "Name", "Type", "Description");

    internal static DataTable Scalars => CompanyTables.Get("Scalars", "Guid", "IntId", "GroupId", "Value", "Date");

    public static IResult AddScalarGroup(string name, Type type, string description, out IIdentifier id)
    {
      var table = Groups;
      var row = table.Rows().FirstOrDefault(r => r.Str("Name") == name);
      if (row == null)
      {
        row = table.AddKeyed(Guid.NewGuid());
        row.Set("Name", name);
        row.Set("Type", type.FullName);
        row.Set("Description", description);
      }

      id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return new CResult("AddScalarGroup");
    }

    public static IResult GetGroupId(string name, out IIdentifier id)
    {
      var row = Groups.Rows().FirstOrDefault(r => r.Str("Name") == name);
      id = row == null ? null : new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return row == null ? new CResult("GetGroupId").Add(new SCTException("Nie odnaleziono grupy skalarów \"{0}\".", name)) : new CResult("GetGroupId");
    }

    /// <summary>Skalary grupy jako tabela "Scalars_{id grupy}".</summary>
    public static IResult GetGroupTable(IIdentifier groupId, out DataTable table)
    {
      table = new DataTable("Scalars_" + groupId.IntId.ToString(CultureInfo.InvariantCulture));
      table.Columns.Add("Id", typeof(int));
      table.Columns.Add("Value", typeof(double));
      table.Columns.Add("Date", typeof(DateTime));
      foreach (var row in Scalars.Rows().Where(r => r.Int("GroupId") == groupId.IntId))
      {
        table.Rows.Add(row.Int("IntId"), double.Parse(row.Str("Value"), CultureInfo.InvariantCulture), DateTime.Parse(row.Str("Date"), CultureInfo.InvariantCulture));
      }

      return new CResult("GetGroupTable");
    }

    public static IResult AddScalar2Group(IIdentifier groupId, double value, DateTime date, out IIdentifier id)
    {
      id = null;
      if (Groups.FindByInt(groupId?.IntId ?? 0) == null)
      {
        return new CResult("AddScalar2Group").Add(new SCTException("Nie odnaleziono grupy skalarów {0}.", groupId));
      }

      var table = Scalars;
      var row = table.AddKeyed(Guid.NewGuid());
      row.Set("GroupId", groupId.IntId);
      row.Set("Value", value);
      row.Set("Date", date.ToString("s", CultureInfo.InvariantCulture));
      id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return new CResult("AddScalar2Group");
    }
  }
}

namespace Lorvomex.Common.StructTree.Struct.DataSetStruct
{
  using System.Data;

  /// <summary>Tabela elementów (encja Elements) do żądań DAL.</summary>
  public partial class ElementsDataTable : DataTable
  {
    public ElementsDataTable() : base("Elements")
    {
    }
  }
}

namespace Lorvomex.Common.StructTree.Tree
{
  using System;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;

  public partial interface ITree
  {
    IIdentifier Id { get; set; }

    string Name { get; set; }
  }

  public partial class CTree : ITree
  {
    public IIdentifier Id { get; set; } = new CIdentifier();

    public string Name { get; set; }
  }

  /// <summary>Drzewa (tabela Trees).</summary>
  public static partial class FTree
  {
    internal static DataTable Table => CompanyTables.Get("Trees", "Guid", "IntId", "Name");

    public static IResult NewTree(out ITree tree)
    {
      tree = new CTree();
      return new CResult("NewTree");
    }

    public static IResult SaveTree(ITree tree)
    {
      var table = Table;
      var row = table.FindByGuid(tree.Id.GuidId) ?? table.AddKeyed(tree.Id.GuidId);

      row.Set("Name", tree.Name);
      tree.Id = new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return new CResult("SaveTree");
    }

    public static IResult GetTreeByName(string name, out IIdentifier id)
    {
      var row = Table.Rows().FirstOrDefault(r => r.Str("Name") == name);
      id = row == null ? null : new CIdentifier(row.Int("IntId"), row.GuidOf("Guid"));
      return new CResult("GetTreeByName");
    }

    public static IResult RemoveTree(IIdentifier id)
    {
      Table.RemoveWhere(r => r.GuidOf("Guid") == id.GuidId);
      return new CResult("RemoveTree");
    }
  }
}
