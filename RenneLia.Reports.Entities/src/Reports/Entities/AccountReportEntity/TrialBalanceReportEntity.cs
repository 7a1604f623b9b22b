/*
 * Holds one trial balance line: a group and an account, each by name and id, with debit and credit
 * amounts.
 */
namespace RenneLia.Reports.Entities.AccountReportEntity
{
    using System;

    public class TrialBalanceReportEntity
    {
        public string GroupName { get; set; }
        public Guid GroupId { get; set; }

        public string AccountName { get; set; }
        public Guid AccountId { get; set; }

        public Decimal DebitAmount { get; set; }
        public Decimal CreditAmount { get; set; }
    }
}
