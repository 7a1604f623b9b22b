/*
 * Links one account to one financial year within a business. It carries that year's opening and
 * closing balances, each split into separate debit and credit amounts, along with the opening
 * date.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class AccountFinancialYearMapping
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid AccountId { get; set; }
        /// <summary>
        /// The balances are nullable, so lifted arithmetic carries null through: 100 + null gives
        /// null, not 100. Use GetValueOrDefault() when a missing side should count as 0.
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
