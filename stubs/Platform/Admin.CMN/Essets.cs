// Stand-in for the Forte platform's data sets of permissions and its common-data session (Lorvomex.Common.Essets: FEssets,
// FCommonServer, CommonDataState): the one data set "all data" that permissions are granted on, and the session's state.
namespace Lorvomex.Common.Essets
{
  using System;
  using Lorvomex.Common.Defs;

  public static partial class FEssets
  {
    /// <summary>Zbiór danych obejmujący wszystkie dane firmy.</summary>
    public static readonly string AllDataSetName = "Wszystkie dane";

    public static readonly IIdentifier AllDataSetIId = new CIdentifier(1, new Guid("{0EE3079E-C865-470B-B502-4A2A8217AF7D}"));
  }

  public enum CommonDataState
  {
    Initializing,
    Ready
  }

  /// <summary>Sesja serwera danych wspólnych.</summary>
  public static partial class FCommonServer
  {
    public static CommonSession CurrentSession { get; } = new CommonSession();

    public partial class CommonSession
    {
      /// <summary>Stan danych wspólnych sesji (Initializing podczas zakładania danych wspólnych).</summary>
      public CommonDataState CommonDataSessionState { get; set; } = CommonDataState.Ready;

      /// <summary>Czy sesja pracuje na bazie danych wspólnych (a nie na bazie firmy).</summary>
      public bool CD { get; set; }
    }
  }
}
