// Stand-in for the Forte platform's card-index data access (PrilaDex.Common.SQL.DAL, PrilaDex.App.Interfaces.DynamicDataAccess,
// PrilaDex.App.Interfaces.Repositories): a card index reads its company SQL view; here each view is the company database's
// table of the same name (Lorvomex.Common.Company.CompanyDatabase.Current.Data), its rows read into the card index's row type
// and queried through LINQ; the column descriptions are the company's table OpisyKolumn.
namespace PrilaDex.App.Interfaces.DynamicDataAccess
{
  using System;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;

  public partial class ColumnDescriptionDTO
  {
    public string FieldName { get; set; }

    public Type FieldType { get; set; }

    public string FieldTypeName { get; set; }

    public bool IsVisible { get; set; }

    public string HeaderText { get; set; }

    public bool IncludeInSerachPanel { get; set; }
  }

  public partial interface IDynamicDataRepository
  {
    IQueryable<DataRow> GetRows(string viewName);
  }

  /// <summary>Wiersze widoku SQL firmy: tabela bazy firmy o nazwie widoku.</summary>
  public partial class DynamicDataRepository : IDynamicDataRepository
  {
    public IQueryable<DataRow> GetRows(string viewName)
    {
      return CompanyDatabase.Current.Table(viewName).Rows.Cast<DataRow>().AsQueryable();
    }
  }
}

namespace PrilaDex.App.Interfaces.Repositories
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;
  using PrilaDex.App.Interfaces.DynamicDataAccess;

  public partial interface IColumnDescriptionNavigator
  {
    List<ColumnDescriptionDTO> GetColumnsDescriptions(string viewName, Guid additionalFieldsClasificationDefinitionGuid,
      Guid additionalFieldsClasificationGuid);
  }

  /// <summary>Opisy kolumn widoku z tabeli OpisyKolumn bazy firmy (Widok, Kolumna, Naglowek); typ z kolumny tabeli widoku.</summary>
  public partial class ColumnDescriptionNavigator : IColumnDescriptionNavigator
  {
    public List<ColumnDescriptionDTO> GetColumnsDescriptions(string viewName, Guid additionalFieldsClasificationDefinitionGuid,
      Guid additionalFieldsClasificationGuid)
    {
      var view = CompanyDatabase.Current.Table(viewName);
      return CompanyDatabase.Current.Table("OpisyKolumn").Rows.Cast<DataRow>()
        .Where(r => (string)r["Widok"] == viewName)
        .Select(r =>
        {
          var name = (string)r["Kolumna"];
          var type = view.Columns.Contains(name) ? view.Columns[name].DataType : typeof(string);
          return new ColumnDescriptionDTO
          {
            FieldName = name,
            FieldType = type,
            FieldTypeName = type.AssemblyQualifiedName,
            IsVisible = true,
            HeaderText = (string)r["Naglowek"],
            IncludeInSerachPanel = true
          };
        }).ToList();
    }
  }
}

namespace PrilaDex.Common.SQL.DAL
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Linq.Expressions;
  using Lorvomex.Business.Cloud.DAL;
  using PrilaDex.App.Interfaces.DynamicDataAccess;
  using PrilaDex.App.Interfaces.Repositories;
  using PrilaDex.Common.Interfaces.CardIndex;

  /// <summary>
  /// Źródło kartoteki nad widokiem SQL: opisy kolumn (z polami dodatkowymi klasyfikacji) i zapytanie o wiersze typu kartoteki
  /// <typeparamref name="T"/>, wypełnione z kolumn widoku.
  /// </summary>
  public partial class CardIndexQueryableSource<T> : ICardIndexQueryableSource<T>
  {
    protected readonly ICardIndexFeaturesSwitch cardIndexFeaturesSwitch;
    protected List<ColumnDescriptionDTO> columnsDescriptions;
    private readonly IDynamicDataRepository dynamicDataRepository;

    public CardIndexQueryableSource(IDynamicDataRepository dynamicDataRepository, IColumnDescriptionNavigator columnDescriptionNavigator,
      ICardIndexFeaturesSwitch cardIndexFeaturesSwitch, string viewName, Guid additionalFieldsClasificationDefinitionGuid,
      Guid additionalFieldsClasificationGuid)
    {
      this.dynamicDataRepository = dynamicDataRepository;
      this.cardIndexFeaturesSwitch = cardIndexFeaturesSwitch;
      ViewName = viewName;
      columnsDescriptions = columnDescriptionNavigator.GetColumnsDescriptions(viewName, additionalFieldsClasificationDefinitionGuid,
        additionalFieldsClasificationGuid);
      PrepareColumnsDescriptions();
    }

    public string ViewName { get; }

    public IList<ColumnDescriptionDTO> ColumnsDescriptions => columnsDescriptions;

    public virtual IQueryable Query => dynamicDataRepository.GetRows(ViewName).Select(r => CardIndexViewReader.Row<T>(r));

    protected virtual void PrepareColumnsDescriptions()
    {
    }
  }

  public static partial class QueryableExtensions
  {
    /// <summary>
    /// Dokłada warunek zapisany na typie <typeparamref name="TCondition"/> do zapytania o wiersze kartoteki:
    /// właściwości typu warunku są czytane z pól wiersza (kolumn widoku) o tej samej nazwie.
    /// </summary>
    public static IQueryable AddCondition<TCondition>(this IQueryable query, Expression<Func<TCondition, bool>> condition)
    {
      var row = Expression.Parameter(query.ElementType, "row");
      var body = new ColumnBinder(condition.Parameters[0], row).Visit(condition.Body);
      return query.Provider.CreateQuery(Expression.Call(typeof(Queryable), nameof(Queryable.Where), new[] { query.ElementType },
        query.Expression, Expression.Quote(Expression.Lambda(body, row))));
    }

    public static TValue Column<TValue>(object row, string name)
    {
      var value = row.GetType().GetProperty(name)?.GetValue(row);
      return value == null ? default(TValue) : (TValue)Convert.ChangeType(value, typeof(TValue));
    }

    private class ColumnBinder : ExpressionVisitor
    {
      private readonly ParameterExpression conditionParameter;
      private readonly ParameterExpression row;

      public ColumnBinder(ParameterExpression conditionParameter, ParameterExpression row)
      {
        this.conditionParameter = conditionParameter;
        this.row = row;
      }

      protected override Expression VisitMember(MemberExpression node)
      {
        if (node.Expression == conditionParameter)
        {
          var column = typeof(QueryableExtensions).GetMethod(nameof(Column)).MakeGenericMethod(node.Type);
          return Expression.Call(column, row, Expression.Constant(node.Member.Name));
        }

        return base.VisitMember(node);
      }
    }
  }

  /// <summary>Odświeżanie widoku SQL kartoteki po zmianie pól dodatkowych klasyfikacji.</summary>
  public partial class CardIndexSQLViewRefresher
  {
    public string ViewName { get; private set; }

    public Guid AdditionalFieldsClasificationDefinitionGuid { get; private set; }

    public void Init(string viewName, Guid additionalFieldsClasificationDefinitionGuid)
    {
      ViewName = viewName;
      AdditionalFieldsClasificationDefinitionGuid = additionalFieldsClasificationDefinitionGuid;
    }
  }
}
