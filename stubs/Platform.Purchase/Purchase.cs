// Stand-in for the trade platform's purchase interfaces assembly (PrilaDex.Forte.Handel.Purchase.Interfaces.DTO: the rows of
// the purchase card indexes) and the purchase ViewLayer (PrilaDex.Forte.Purchase.ViewLayer.Views: the WPF card-index views,
// which do not run under Mono; see README).
namespace PrilaDex.Forte.Handel.Purchase.Interfaces.DTO
{
  public partial class PurchaseCardIndexDTO
  {
  }

  public partial class PurchasePositionsCardIndexDTO
  {
    /// <summary>Identyfikator dokumentu, do którego należy pozycja.</summary>
    public int Super { get; set; }
  }
}

namespace PrilaDex.Forte.Purchase.ViewLayer.Views
{
  using System.Windows.Controls;

  public partial class PurchaseCardIndexView : Control
  {
  }

  public partial class PurchasePositionsCardIndexView : Control
  {
  }
}
