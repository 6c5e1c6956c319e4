// Stand-in for the platform's working context (PrilaDex.Common.Application.WorkingContext): the unit of work a view model
// or repository opens for its queries; it holds one trade context over the company database.
namespace PrilaDex.Common.Application
{
  using System;
  using PrilaDex.Handel.Dal;

  public partial class WorkingContext : IDisposable
  {
    private TradeDbContext dbContext;

    public TradeDbContext DbContext
    {
      get
      {
        if (IsDisposed)
        {
          throw new ObjectDisposedException(nameof(WorkingContext));
        }

        return dbContext ?? (dbContext = new TradeDbContext());
      }
    }

    public bool IsDisposed { get; private set; }

    public void Dispose()
    {
      dbContext?.Dispose();
      IsDisposed = true;
    }
  }
}
