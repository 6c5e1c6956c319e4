// Stand-in for DevExpress's async grid row proxy (DevExpress.Data.Async.Helpers.ReadonlyThreadSafeProxyForObjectFromAnotherThread):
// the row a grid in asynchronous mode hands out in place of the source row, which it keeps as OriginalRow.
namespace DevExpress.Data.Async.Helpers
{
  public partial class ReadonlyThreadSafeProxyForObjectFromAnotherThread
  {
    public ReadonlyThreadSafeProxyForObjectFromAnotherThread(object originalRow)
    {
      OriginalRow = originalRow;
    }

    public object OriginalRow { get; }
  }
}
