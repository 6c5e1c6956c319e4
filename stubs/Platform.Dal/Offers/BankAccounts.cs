// Stand-in for the trade context's bank accounts set (PrilaDex.Handel.Dal.TradeDbContext.BankAccounts: the company's bank
// accounts table), read by the CRM when it prints the payment details of an offer.
namespace PrilaDex.Handel.Dal
{
  using System.Collections.Generic;

  public partial class BankAccount
  {
    public int BankAccountId { get; set; }

    public string BankName { get; set; }

    public string AccountNumber { get; set; }

    public string Currency { get; set; }

    public string SWIFT { get; set; }
  }

  public partial class TradeDbContext
  {
    public List<BankAccount> BankAccounts => Set<BankAccount>();
  }
}

namespace PrilaDex.Handel.Dal.Repositories.Contexts { internal static class NamespaceMarker { } }
