/*
 * Declares one operation that begins a transaction and returns its ITransactionScope.
 */
using PrilaDex.App.Interfaces.Transactions;

namespace PrilaDex.HandelBusinessLayer.Interfaces.Transactions
{
    public interface IDbContextWrapper
    {
        ITransactionScope BeginTransaction();
    }
}
