// Stand-in for the platform's trade unit of work (PrilaDex.Handel.Dal.TradeDbContext, an Entity Framework context over the
// company's SQL Server database): here the sets are in-memory lists kept per company database (CompanyDatabase.Current),
// so every context opened on the same company sees the same rows, as it would see the same tables. A set starts with the
// rows of the company database's table of the entity's name (columns to properties of the same name); ids are not reused.
namespace PrilaDex.Handel.Dal
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using Lorvomex.Business.Cloud.DAL;
  using Lorvomex.Common.Company;

  public partial class TradeDbContext : IDisposable
  {
    private static readonly ConditionalWeakTable<CompanyDatabase, Dictionary<Type, IList>> Stores =
      new ConditionalWeakTable<CompanyDatabase, Dictionary<Type, IList>>();

    private static readonly ConditionalWeakTable<CompanyDatabase, Dictionary<Type, int>> LastIds =
      new ConditionalWeakTable<CompanyDatabase, Dictionary<Type, int>>();

    private readonly CompanyDatabase database;

    private readonly Dictionary<Type, IList> store;

    public TradeDbContext() : this(CompanyDatabase.Current)
    {
    }

    public TradeDbContext(CompanyDatabase database)
    {
      this.database = database;
      store = Stores.GetValue(database, _ => new Dictionary<Type, IList>());
    }

    public bool IsDisposed { get; private set; }

    /// <summary>Zbiór wierszy danego typu w bazie firmy (jak DbContext.Set&lt;T&gt;()).</summary>
    public List<T> Set<T>()
    {
      if (IsDisposed)
      {
        throw new ObjectDisposedException(nameof(TradeDbContext));
      }

      lock (store)
      {
        if (!store.TryGetValue(typeof(T), out var set))
        {
          set = ReadRows<T>();
          store[typeof(T)] = set;
        }

        return (List<T>)set;
      }
    }

    /// <summary>Kolejny identyfikator dla nowego wiersza zbioru (jak kolumna IDENTITY: raz nadany nie wraca, także po usunięciu wiersza).</summary>
    public int NextId<T>(Func<T, int> id)
    {
      var set = Set<T>();
      var lastIds = LastIds.GetValue(database, _ => new Dictionary<Type, int>());
      lastIds.TryGetValue(typeof(T), out var max);
      foreach (var row in set)
      {
        max = Math.Max(max, id(row));
      }

      return lastIds[typeof(T)] = max + 1;
    }

    /// <summary>Wiersze tabeli bazy firmy o nazwie typu: kolumny do właściwości o tej samej nazwie (jak wiersze kartotek).</summary>
    private List<T> ReadRows<T>()
    {
      var table = database.Data.Tables[typeof(T).Name];
      return table == null ? new List<T>() : table.Rows.Cast<DataRow>().Select(CardIndexViewReader.Row<T>).ToList();
    }

    public int SaveChanges()
    {
      return 0;
    }

    public void Dispose()
    {
      IsDisposed = true;
    }
  }
}
