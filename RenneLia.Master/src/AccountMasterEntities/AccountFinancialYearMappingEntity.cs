/*
 * Stores one account's opening and closing balances for a year, each split into nullable debit and
 * credit amounts, along with a non-nullable opening date.
 */
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class AccountFinancialYearMappingEntity : AccountBaseEntity
    {
        public Guid Id { get; set; }
        public Guid AccountId { get; set; }
        public decimal? OpeningBalanceDebit { get; set; }
        public decimal? OpeningBalanceCredit { get; set; }
        public decimal? ClosingBalanceDebit { get; set; }
        public decimal? ClosingBalanceCredit { get; set; }
        public DateTime OpeningDate { get; set; }
    }
}
