/*
 * Gathers every section of a day book: opening cash and bank balances plus seven lists, one each
 * for cash, bank, sales, purchase, product, party and voucher lines. Each section row is a plain
 * property bag with no logic, so balances and totals are only what the filler stores. All list
 * properties stay null until assigned.
 */
namespace RenneLia.Reports.Entities.AccountReportEntity
{
    using System;
    using System.Collections.Generic;

    public class DayBookReportEntity
    {
        public decimal PreviousCashBalance { get; set; }
        public decimal PreviousBankBalance { get; set; }
        /// <summary>
        /// Cash and bank lines share one row type, so a change to DayBookCashBankReportEntity
        /// affects both sections.
        /// </summary>
        public List<DayBookCashBankReportEntity> AllCashTransactions { get; set; }
        public List<DayBookCashBankReportEntity> AllBankTransactions { get; set; }
        public List<DayBookSalesReportEntity> AllSalesTransactions { get; set; }
        public List<DayBookPurchaseReportEntity> AllPurchaseTransactions { get; set; }
        public List<DayBookProductReportEntity> AllProductTransactions { get; set; }
        public List<DayBookDebtorsCreditorsReportEntity> AllPartiesTransactions { get; set; }
        public List<LedgerReportDetailEntity> AllVoucherTransactions { get; set; }
    }

    public class DayBookCashBankReportEntity
    {
        public DateTime Dated { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
        /// <summary>
        /// The running balance is stored per line. No member derives it from debit and credit, or
        /// from PreviousCashBalance or PreviousBankBalance.
        /// </summary>
        public decimal BalanceAmount { get; set; }
    }

    public class DayBookSalesReportEntity
    {
        public DateTime Dated { get; set; }
        public Guid AccountId { get; set; }
        public string AccountName { get; set; }
        public decimal SalesAmount { get; set; }
    }

    public class DayBookPurchaseReportEntity
    {
        public DateTime Dated { get; set; }
        public Guid AccountId { get; set; }
        public string AccountName { get; set; }
        public decimal PurchaseAmount { get; set; }
    }

    public class DayBookProductReportEntity
    {
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public string GroupName { get; set; }
        public string MFGName { get; set; }
        public decimal OpeningQuantity { get; set; }
        public decimal InwardQuantity { get; set; }
        public decimal OutwardQuantity { get; set; }
        /// <summary>
        /// Stored, not computed from OpeningQuantity, InwardQuantity and OutwardQuantity.
        /// </summary>
        public decimal BalanceQuantity { get; set; }
    }

    public class DayBookDebtorsCreditorsReportEntity
    {
        public Guid AccountId { get; set; }
        public string AccountName { get; set; }
        public string StateName { get; set; }
        public string DealerType { get; set; }
        public decimal OpeningBalance { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
        /// <summary>
        /// Stored like the product balance; this type keeps no link between it and the opening,
        /// debit and credit figures.
        /// </summary>
        public decimal BalanceAmount { get; set; }
    }
}
