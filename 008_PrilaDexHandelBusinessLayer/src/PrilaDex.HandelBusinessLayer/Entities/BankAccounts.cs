/*
 * A flat record of one bank account, with its bank name, account number, SWIFT code and currency
 * held as strings. The properties are plain auto-properties, so setting them raises no change
 * notification.
 */
using PrilaDex.HandelBusinessLayer.Enums;
using System;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class BankAccounts : EntityBase
    {
        #region PROPERTIES
        public int BankAccountId { get; set; }
        public Guid Guid { get; set; }
        public string Title { get; set; }
        public bool Active { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// ElementKindId is a bare int. It starts at 0 until it is set.
        /// </summary>
        public int ElementKindId { get; set; }
        public string Shortcut { get; set; }
        public string Electronic { get; set; }
        public string BankName { get; set; }
        public string AccountNumber { get; set; }
        public string SWIFT { get; set; }
        public string Currency { get; set; }
        #endregion
    }
}
