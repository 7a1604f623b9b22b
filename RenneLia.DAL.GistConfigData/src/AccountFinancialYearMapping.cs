/*
 * Links one account to one financial year within a business and records its opening and closing
 * balances, each split into a debit part and a credit part.
 */
using System;

namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    public partial class AccountFinancialYearMapping
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid AccountId { get; set; }
        /// <summary>
        /// All four balances are nullable decimals, so a missing balance (null) stays distinct from
        /// a zero balance.
        /// </summary>
        public Nullable<decimal> OpeningBalanceDebit { get; set; }
        public Nullable<decimal> OpeningBalanceCredit { get; set; }
        public Nullable<decimal> ClosingBalanceDebit { get; set; }
        public Nullable<decimal> ClosingBalanceCredit { get; set; }
        /// <summary>
        /// Not nullable, so an unset OpeningDate reads DateTime.MinValue.
        /// </summary>
        public System.DateTime OpeningDate { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
    }
}
