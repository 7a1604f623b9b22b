/*
 * Groups a balance sheet as a date plus separate asset and liability row lists. Both row types
 * have the same three fields but are distinct types.
 */
namespace RenneLia.Reports.Entities.AccountReportEntity
{
    using System;
    using System.Collections.Generic;

    public class BalanceSheetReportEntity
    {
        public DateTime AsOfNowDate { get; set; }
        /// <summary>
        /// Lists start null, so the filler must assign them before anyone iterates over them.
        /// </summary>
        public List<BalanceSheetReportAssetsEntity> Assets { get; set; }
        public List<BalanceSheetReportLiabilitiesEntity> Liabilities { get; set; }
    }
    public class BalanceSheetReportLiabilitiesEntity
    {
        public string GroupName { get; set; }
        public string AccountName { get; set; }
        public decimal Amount { get; set; }
    }
    public class BalanceSheetReportAssetsEntity
    {
        public string GroupName { get; set; }
        public string AccountName { get; set; }
        public decimal Amount { get; set; }
    }
}
