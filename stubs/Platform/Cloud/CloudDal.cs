// Stand-in for the product's sibling assembly Lorvomex.Business.Cloud.DAL (not in the repository): the KSeF and SOD
// lists read the company database's views "KSeFCardIndexView" / "SodCloudCardIndexView" (here: tables of the in-memory
// company database, columns named as the row's properties). A repository keeps the rows it read until it is unloaded.
namespace Lorvomex.Business.Cloud.DAL
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Globalization;
  using Lorvomex.Common.Company;

  public static partial class CardIndexViewReader
  {
    public static List<T> Read<T>(string viewName) where T : new()
    {
      var rows = new List<T>();
      foreach (DataRow dataRow in CompanyDatabase.Current.Table(viewName).Rows)
      {
        rows.Add(Row<T>(dataRow));
      }

      return rows;
    }

    /// <summary>Wiersz typu <typeparamref name="T"/> (kartoteki, zbioru CRM): jego właściwości z kolumn o tej samej nazwie.</summary>
    public static T Row<T>(DataRow dataRow)
    {
      var row = Activator.CreateInstance<T>();
      foreach (var property in typeof(T).GetProperties())
      {
        if (!property.CanWrite || !dataRow.Table.Columns.Contains(property.Name) || dataRow.IsNull(property.Name))
        {
          continue;
        }

        var value = dataRow[property.Name];
        property.SetValue(row, property.PropertyType.IsInstanceOfType(value)
          ? value
          : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromString(null, CultureInfo.InvariantCulture, Convert.ToString(value, CultureInfo.InvariantCulture)));
      }

      return row;
    }
  }
}

namespace Lorvomex.Business.Cloud.DAL.Repositories.KSeF
{
  using System.Collections.Generic;
  using Lorvomex.Business.Cloud.Interfaces.DTO;
  using Lorvomex.Business.Cloud.Interfaces.Repositories;

  public partial class KSeFCardIndexRepository : IKSeFCardIndexRepository
  {
    private IList<KSeFCardIndexDTO> rows;

    public IList<KSeFCardIndexDTO> GetRows()
    {
      return rows ?? (rows = CardIndexViewReader.Read<KSeFCardIndexDTO>("KSeFCardIndexView"));
    }
  }
}

namespace Lorvomex.Business.Cloud.DAL.Repositories.Sod
{
  using System.Collections.Generic;
  using Lorvomex.Business.Cloud.Interfaces.DTO;
  using Lorvomex.Business.Cloud.Interfaces.Repositories;

  public partial class SodCloudCardIndexRepository : ISodCloudCardIndexRepository
  {
    private IList<SodCloudCardIndexDTO> rows;

    public IList<SodCloudCardIndexDTO> GetRows()
    {
      return rows ?? (rows = CardIndexViewReader.Read<SodCloudCardIndexDTO>("SodCloudCardIndexView"));
    }
  }
}

namespace Lorvomex.Business.Cloud.DAL.Sources.KSeF
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lorvomex.Business.Cloud.Interfaces.Repositories;
  using PrilaDex.App.Interfaces.DynamicDataAccess;
  using PrilaDex.App.Interfaces.Repositories;
  using PrilaDex.Common.Interfaces.CardIndex;

  public partial class KSeFCardIndexQueryableSource<T> : ICardIndexQueryableSource<T>
  {
    private readonly IKSeFCardIndexRepository repository;

    public KSeFCardIndexQueryableSource(IKSeFCardIndexRepository repository)
    {
      this.repository = repository;
    }

    public string ViewName => "KSeFCardIndexView";

    public IList<ColumnDescriptionDTO> ColumnsDescriptions =>
      new ColumnDescriptionNavigator().GetColumnsDescriptions(ViewName, Guid.Empty, Guid.Empty);

    public IQueryable Query => repository.GetRows().OfType<T>().AsQueryable();
  }
}

namespace Lorvomex.Business.Cloud.DAL.Sources.Sod
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lorvomex.Business.Cloud.Interfaces.Repositories;
  using PrilaDex.App.Interfaces.DynamicDataAccess;
  using PrilaDex.App.Interfaces.Repositories;
  using PrilaDex.Common.Interfaces.CardIndex;

  public partial class SodCloudCardIndexQueryableSource<T> : ICardIndexQueryableSource<T>
  {
    private readonly ISodCloudCardIndexRepository repository;

    public SodCloudCardIndexQueryableSource(ISodCloudCardIndexRepository repository)
    {
      this.repository = repository;
    }

    public string ViewName => "SodCloudCardIndexView";

    public IList<ColumnDescriptionDTO> ColumnsDescriptions =>
      new ColumnDescriptionNavigator().GetColumnsDescriptions(ViewName, Guid.Empty, Guid.Empty);

    public IQueryable Query => repository.GetRows().OfType<T>().AsQueryable();
  }
}
