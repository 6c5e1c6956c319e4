// Stand-in for the trade platform's purchase interfaces assembly (PrilaDex.Forte.Handel.Purchase.Interfaces.DTO: the rows of
// the purchase card indexes) and the purchase ViewLayer (PrilaDex.Forte.Purchase.ViewLayer.Views: the WPF card-index views,
// which do not run under Mono; see README).
namespace PrilaDex.Forte.Handel.Purchase.Interfaces.DTO
{
  /// <summary>Wiersz kartoteki zakupu: kolumny widoku PurchaseCardIndexView.</summary>
  public partial class PurchaseCardIndexDTO
  {
    public int Id { get; set; }

    public string Numer { get; set; }

    public string Kontrahent { get; set; }

    public decimal Wartosc { get; set; }

    public int UserId { get; set; }

    public string NumerKSeF { get; set; }
  }

  /// <summary>Wiersz kartoteki pozycji zakupu: kolumny widoku PurchasePositionsCardIndexView.</summary>
  public partial class PurchasePositionsCardIndexDTO
  {
    public int Id { get; set; }

    /// <summary>Identyfikator dokumentu, do którego należy pozycja.</summary>
    public int Super { get; set; }

    public string Towar { get; set; }

    public decimal Ilosc { get; set; }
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
