// Stand-in for DevExpress.Data.Async.Helpers.ReadonlyThreadSafeProxyForObjectFromAnotherThread: the proxy a grid hands
// out for a row read on another thread (e.g. a grouped row); the code unwraps it to the original row.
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
