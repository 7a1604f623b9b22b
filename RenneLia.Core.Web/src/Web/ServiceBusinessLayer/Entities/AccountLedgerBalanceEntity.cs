/*
 * Pairs an account's identifier and name with one balance amount.
 */
using System;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class AccountLedgerBalanceEntity
    {
        public Guid AccountId { get; set; }

        public string AccountName { get; set; }

        public decimal BalanceAmount { get; set; }
    }
}
