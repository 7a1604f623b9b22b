/*
 * Holds one profit and loss line: parent group, group and account names and ids, plus balance,
 * debit and credit amounts. No member derives one amount from another.
 */
namespace RenneLia.Reports.Entities.AccountReportEntity
{
    using System;

    public class ProfitLossDetailEntity
    {
        public string ParentGroupName { get; set; }
        public string GroupName { get; set; }
        public Guid GroupId { get; set; }

        public string AccountName { get; set; }
        public Guid AccountId { get; set; }
        
        public decimal Balance { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
    }
}
