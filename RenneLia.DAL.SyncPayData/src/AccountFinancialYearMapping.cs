/*
 * Holds one account's opening and closing balances for one financial year of one business, and
 * links to Account, BusinessConfiguration and FinancialYear.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    
    public class AccountFinancialYearMapping
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid AccountId { get; set; }
        /// <summary>
        /// Balances are stored as separate nullable debit and credit amounts rather than one signed
        /// figure, so an unset side reads null, not zero.
        /// </summary>
        public Nullable<decimal> OpeningBalanceDebit { get; set; }
        public Nullable<decimal> OpeningBalanceCredit { get; set; }
        public Nullable<decimal> ClosingBalanceDebit { get; set; }
        public Nullable<decimal> ClosingBalanceCredit { get; set; }
        public System.DateTime OpeningDate { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
    }
}
