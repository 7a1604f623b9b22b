/*
 * Stores one account's opening and closing balances for one financial year of a business, with
 * debit and credit kept as separate nullable amounts, together with the date the year opens and a
 * link back to the owning Account.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    
    public class AccountFinancialYearMapping
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<decimal> OpeningBalanceDebit { get; set; }
        public Nullable<decimal> OpeningBalanceCredit { get; set; }
        public Nullable<decimal> ClosingBalanceDebit { get; set; }
        public Nullable<decimal> ClosingBalanceCredit { get; set; }
        public System.DateTime OpeningDate { get; set; }
    
        public virtual Account Account { get; set; }
    }
}
