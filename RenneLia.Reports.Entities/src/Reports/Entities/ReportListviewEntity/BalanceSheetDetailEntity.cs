/*
 * Carries one balance sheet detail line as plain data: parent group and group names, a balance,
 * group and account ids, the account name, and its debit and credit totals.
 */
using System;

namespace RenneLia.Reports.Entities.ReportListviewEntity
{
    public class BalanceSheetDetailEntity
    {
        public string ParentGroupName { get; set; }
        public string GroupName { get; set; }
        public decimal Balance { get; set; }
        public Guid GroupId { get; set; }
        public Guid AccountId { get; set; }
        public string AccountName { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
    }
}
