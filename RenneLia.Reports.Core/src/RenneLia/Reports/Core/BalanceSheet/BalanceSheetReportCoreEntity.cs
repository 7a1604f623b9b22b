/*
 * Holds one balance sheet row: an account and its group, by Guid and by name, the parent group's
 * name, the decimal balance and an integer Sequence.
 */
using System;

namespace RenneLia.Reports.Core.BalanceSheet
{
    public class BalanceSheetReportCoreEntity
    {
        public Guid GroupId { get; set; }   
        public Guid AccountId { get; set; }   
        public string ParentGroupName { get; set; }
        public string GroupName { get; set; }
        public string AccountName { get; set; }
        public decimal Balance { get; set; }
        
        public int Sequence { get; set; }
    }    

}
