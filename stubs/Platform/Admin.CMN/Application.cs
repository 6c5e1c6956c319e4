// Stand-in for the Forte platform's application facts and result helpers that the CMN module reads
// (Lorvomex.Common.Application.FApplication.ProductBusinessLine: the product's business line, e.g. "Lorvomex Kadry i Płace"
// for the payroll line, which has no administrative-division dictionaries; Lorvomex.Common.Defs.CResult.New with a format).
namespace Lorvomex.Common.Application
{
  public static partial class FApplication
  {
    /// <summary>Linia biznesowa produktu, w którym działa aplikacja.</summary>
    public static string ProductBusinessLine { get; set; } = "Lorvomex Forte";
  }
}

namespace Lorvomex.Common.Defs
{
  public partial class CResult
  {
    public static CResult New(string format, params object[] args)
    {
      return new CResult(string.Format(format, args));
    }
  }
}
