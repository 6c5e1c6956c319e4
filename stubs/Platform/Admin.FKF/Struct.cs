// Stand-in additions to the Forte platform's structure tree and BI services for the FKF module (004): a classification's
// table (element id and one column per dimension, rows from the classified records), the classification forms, scalar
// groups and elements the module calls, the cost-centre (MPK) dimension and chart-of-accounts classification definition
// (PrilaDex.BI.Forte.Services.FMpk), and the documents system's tax-declaration / JPK classifications and permissions
// (PrilaDex.DocumentsSystem). Kept in the company database's tables Clasifications, ClasificationDefs, Dimensions,
// ClasifiedRecords, ScalarGroups and Elements.
namespace Lorvomex.Common.StructTree.Struct
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;

  public partial class CClasificationDimension
  {
    public int DimOrderBI { get; set; }
  }

  public static partial class FClasifications
  {
    /// <summary>Kolumna identyfikatora klasyfikowanego elementu w tabeli klasyfikacji.</summary>
    public static string ClasificationElementIdColumnName => "ElementId";

    /// <summary>Kolumna wymiaru o podanym symbolu w tabeli klasyfikacji.</summary>
    public static string DimColumnName(string symbol)
    {
      return "Dim_" + symbol;
    }

    public static IResult AddClasification(CClasification clasification)
    {
      return AddClasification(clasification, false);
    }

    /// <summary>Tabela klasyfikacji: identyfikator elementu i wymiary jej definicji, wiersze z klasyfikowanych rekordów.</summary>
    public static DataTable GetClasificationTable(IIdentifier id)
    {
      var row = Table.FindByGuid(id.GuidId);
      if (row == null)
      {
        throw new SCTException("Nie odnaleziono klasyfikacji {0}.", id);
      }

      var table = new DataTable(row.Str("TableName"));
      table.Columns.Add(ClasificationElementIdColumnName, typeof(string));
      var dimensions = new Dictionary<Guid, DataColumn>();
      var definition = Defs.FindByGuid(row.GuidOf("Definition"));
      foreach (var dimension in definition == null ? Enumerable.Empty<CClasificationDimension>() : Dimensions(definition))
      {
        dimensions[dimension.Id.GuidId] = table.Columns.Add(DimColumnName(dimension.Symbol), dimension.DimCLRType ?? typeof(string));
      }

      var records = CompanyTables.Get("ClasifiedRecords", "Clasification", "Record", "Dimension", "Value").Rows()
        .Where(r => r.GuidOf("Clasification") == id.GuidId);
      foreach (var record in records.GroupBy(r => r.Str("Record")))
      {
        var tableRow = table.NewRow();
        tableRow[ClasificationElementIdColumnName] = record.Key;
        foreach (var value in record.Where(r => dimensions.ContainsKey(r.GuidOf("Dimension")) && r.Str("Value") != null))
        {
          var column = dimensions[value.GuidOf("Dimension")];
          tableRow[column] = Convert.ChangeType(value.Str("Value"), column.DataType, System.Globalization.CultureInfo.InvariantCulture);
        }

        table.Rows.Add(tableRow);
      }

      return table;
    }
  }

  public static partial class FScalars
  {
    public static IResult AddScalarGroup(string name, Type type, string description, out CIdentifier id)
    {
      var result = AddScalarGroup(name, type, description, out IIdentifier groupId);
      id = (CIdentifier)groupId;
      return result;
    }

    public static IResult GetGroupId(string name, out CIdentifier id)
    {
      var result = GetGroupId(name, out IIdentifier groupId);
      id = (CIdentifier)groupId;
      return result;
    }

    public static IResult AddScalar2Group(CIdentifier groupId, double value, DateTime date, out CIdentifier id)
    {
      var result = AddScalar2Group((IIdentifier)groupId, value, date, out IIdentifier scalarId);
      id = (CIdentifier)scalarId;
      return result;
    }
  }

  public static partial class FElements
  {
    public static IResult DeleteElement(CElement element)
    {
      return RemoveElements(new List<IIdentifier> { element.Id });
    }
  }
}

namespace PrilaDex.BI.Forte.Services
{
  using System;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.StructTree.Struct;

  /// <summary>Miejsca powstawania kosztów (MPK): wymiar MPK i definicja klasyfikacji planu kont.</summary>
  public static partial class FMpk
  {
    public static readonly Guid MpkDimensionGuid = new Guid("{C8372AD6-05F9-474A-B61D-39E8F405162D}");

    public static readonly Guid PlanKontClasificationDefGuid = new Guid("{D9483BE7-160A-485B-872E-4AF90516273E}");

    public static IResult GetMpkDimension(out IDimension dimension)
    {
      return FDimensions.GetDimension(new CIdentifier(MpkDimensionGuid), out dimension);
    }
  }
}

namespace PrilaDex.DocumentsSystem
{
  /// <summary>Operacje (prawa) systemu dokumentów.</summary>
  public static partial class PermissionData
  {
    public const string RDF_Permission_JpkAccess = "RDF_JPK";

    public const string RDF_Permission_EDeclarationAccess = "RDF_EDEKLARACJE";
  }
}

namespace PrilaDex.DocumentsSystem.DocumentsHierarchy.Classifications
{
  using System;

  /// <summary>Klasyfikacja deklaracji podatkowych (e-deklaracje) systemu dokumentów.</summary>
  public static partial class TaxDeclarations
  {
    public static readonly Guid Guid = new Guid("{EA594CF8-271B-496C-983F-5B0A1627384F}");
  }

  /// <summary>Klasyfikacja raportów JPK systemu dokumentów.</summary>
  public static partial class JpkReports
  {
    public static readonly Guid Guid = new Guid("{FB6A5D09-382C-4A7D-A940-6C1B27384950}");
  }
}
