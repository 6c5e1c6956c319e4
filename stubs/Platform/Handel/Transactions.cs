// Stand-in for the Forte platform's transaction scope (PrilaDex.App.Interfaces.Transactions.ITransactionScope): the
// business layer names the type only (IDbContextWrapper.BeginTransaction).
namespace PrilaDex.App.Interfaces.Transactions
{

    /// <summary>
    /// Zakres transakcji bazy danych.
    /// </summary>
    public partial interface ITransactionScope
    {
    }
}
