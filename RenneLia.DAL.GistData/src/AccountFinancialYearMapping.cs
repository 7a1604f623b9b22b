/*
 * Holds one account's balances for one financial year: opening and closing debit and credit
 * figures, each also kept in an Estimate variant, plus the opening date. AccountId, YearId and
 * BusinessId pair with the Account, FinancialYear and BusinessConfiguration references.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class AccountFinancialYearMapping
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid AccountId { get; set; }
        /// <summary>
        /// Every balance is a nullable decimal, so a missing figure (null) stays distinct from a
        /// zero balance.
        /// </summary>
        public Nullable<decimal> OpeningBalanceDebit { get; set; }
        public Nullable<decimal> OpeningBalanceCredit { get; set; }
        public Nullable<decimal> OpeningBalanceDebitEstimate { get; set; }
        public Nullable<decimal> OpeningBalanceCreditEstimate { get; set; }
        public Nullable<decimal> ClosingBalanceDebit { get; set; }
        public Nullable<decimal> ClosingBalanceCredit { get; set; }
        public Nullable<decimal> ClosingBalanceDebitEstimate { get; set; }
        public Nullable<decimal> ClosingBalanceCreditEstimate { get; set; }
        public System.DateTime OpeningDate { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
    }
}
