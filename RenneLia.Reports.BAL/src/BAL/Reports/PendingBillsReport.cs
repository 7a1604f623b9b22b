/*
 * Builds reports of the business's unpaid bills from one list made by GetPendingRows. That list
 * sums the adjustments of each bill, drops bills with nothing left open, and adds the account's
 * credit days and interest rate. GetDueDate gives the date a bill falls due. The overdue report
 * uses it to count days past due, and the interest rows can use it as the day interest starts.
 * GetInterestRows keeps only debit bills and works out rounded simple interest. GetInterestSummary
 * totals those rows per account and takes account names from a second read of the pending bills.
 * Each read opens its own data context through InitDataEntity.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.ReportListviewEntity;

namespace RenneLia.BAL.Reports
{
    /// <summary>
    /// Pending (unpaid) bills of the business and the interest due on them. A bill's balance is
    /// its amount less everything adjusted against it.
    /// </summary>
    public class PendingBillsReport : ReportBaseClass
    {
        /// <summary>
        /// The three ids are passed to ReportBaseClass; the BusinessId it exposes limits every
        /// query in this class.
        /// </summary>
        public PendingBillsReport(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// The row that every report here is built from. Balance is Amount less all adjustments.
        /// CreditDays and InterestPercentage are 0 when the account has no option record.
        /// </summary>
        private class PendingBillRow
        {
            public Guid AccountId { get; set; }
            public string AccountName { get; set; }
            public short VoucherTypeId { get; set; }
            public string VoucherTypeName { get; set; }
            public string BillNumber { get; set; }
            public DateTime Dated { get; set; }
            public DateTime? DueDate { get; set; }
            public Guid ReferenceId { get; set; }
            public decimal Amount { get; set; }
            public decimal Balance { get; set; }
            public bool IsDebit { get; set; }
            public int CreditDays { get; set; }
            public decimal InterestPercentage { get; set; }
        }

        /// <summary>
        /// Reads the unpaid bills dated up to endDate, optionally of one account, with what is
        /// still open on each. Fully adjusted bills are left out.
        /// </summary>
        private List<PendingBillRow> GetPendingRows(DateTime endDate, Guid? accountId)
        {
            // DataEntity is only used inside this block, so every query is run with ToList before
            // the method returns.
            using (InitDataEntity())
            {
                // Bills marked IsPaid are left out in the database, whatever their adjustments.
                // endDate is inclusive and is compared with Dated including its time of day.
                var query = DataEntity.PendingBills.Where(w => w.Account.BusinessId == BusinessId && !w.IsPaid && w.Dated <= endDate);
                if (accountId.HasValue)
                {
                    // A null accountId keeps the bills of every account in the business.
                    query = query.Where(w => w.AccountId == accountId.Value);
                }
                // Casting to decimal? makes Sum return null rather than fail when a bill has no
                // adjustments, and ?? 0 turns that null into zero. For example, a bill of 1000
                // adjusted by 300 and 200 gets Adjusted 500. Credit days and rate stay null when
                // the account has no AccountOption.
                var bills = query.Select(s => new
                {
                    s.AccountId,
                    s.Account.AccountName,
                    s.VoucherTypeId,
                    s.BillNumber,
                    s.Dated,
                    s.DueDate,
                    s.RefUniqueId,
                    s.Amount,
                    s.IsDebit,
                    Adjusted = s.VoucherBillAdjustments.Select(a => (decimal?)a.AdjustedAmount).Sum() ?? 0,
                    CreditDays = s.Account.AccountOption != null ? s.Account.AccountOption.CreditDays : null,
                    Interest = s.Account.AccountOption != null ? s.Account.AccountOption.ChargesAfterDue : null
                }).ToList();
                // The business's voucher type names are read once and matched in memory. A type id
                // with no match gives a null name.
                var voucherTypes = DataEntity.VoucherTypes.Where(w => w.BusinessId == BusinessId)
                    .Select(s => new { s.VoucherTypeId, s.VoucherTypeName }).ToList();

                // This filter runs in memory and drops a bill only when its adjustments exactly
                // equal its amount. A bill adjusted beyond its amount is kept with a negative
                // balance. Rows are sorted by account name, then bill date, then bill number.
                return bills.Where(w => w.Amount - w.Adjusted != 0)
                    .Select(s => new PendingBillRow
                    {
                        AccountId = s.AccountId,
                        AccountName = s.AccountName,
                        VoucherTypeId = s.VoucherTypeId,
                        VoucherTypeName = voucherTypes.Where(w => w.VoucherTypeId == s.VoucherTypeId).Select(v => v.VoucherTypeName).FirstOrDefault(),
                        BillNumber = s.BillNumber,
                        Dated = s.Dated,
                        DueDate = s.DueDate,
                        ReferenceId = s.RefUniqueId,
                        Amount = s.Amount,
                        Balance = s.Amount - s.Adjusted,
                        IsDebit = s.IsDebit,
                        CreditDays = s.CreditDays ?? 0,
                        InterestPercentage = s.Interest ?? 0
                    })
                    .OrderBy(o => o.AccountName).ThenBy(o => o.Dated).ThenBy(o => o.BillNumber).ToList();
            }
        }

        /// <summary>
        /// The due date of a bill: its own due date, else its date plus the account's credit days.
        /// </summary>
        private static DateTime GetDueDate(PendingBillRow row)
        {
            // A bill's own due date wins, even if it is earlier than the credit period. For
            // example, a bill dated 1 March with no due date and 30 credit days falls due on 31
            // March. With no account option, CreditDays is 0 and the bill date itself is used.
            return row.DueDate ?? row.Dated.AddDays(row.CreditDays);
        }

        public ReadOnlyCollection<PendingBillsReportEntity> GetPendingBills(DateTime startDate, DateTime endDate)
        {
            // DueDate here is the bill's own nullable due date, not the one worked out by
            // GetDueDate.
            var rows = GetPendingRows(endDate, null).Select(s => new PendingBillsReportEntity
            {
                AccountId = s.AccountId,
                AccountName = s.AccountName,
                VoucherTypeId = s.VoucherTypeId,
                VoucherTypeName = s.VoucherTypeName,
                BillNumber = s.BillNumber,
                Dated = s.Dated,
                DueDate = s.DueDate,
                ReferenceId = s.ReferenceId,
                Balance = s.Balance
            }).ToList();
            return new ReadOnlyCollection<PendingBillsReportEntity>(rows);
        }

        /// <summary>
        /// Pending bills with the number of days each is past its due date on endDate (negative
        /// while not yet due).
        /// </summary>
        public ReadOnlyCollection<PendingOverdueReportEntity> GetPendingBillByDueDays(DateTime startDate, DateTime endDate)
        {
            // CreditDays carries days past due, counted on calendar dates only. For example,
            // endDate 10 April against a due date of 31 March gives 10. Rows are sorted with the
            // most overdue first.
            var rows = GetPendingRows(endDate, null).Select(s => new PendingOverdueReportEntity
            {
                AccountId = s.AccountId,
                AccountName = s.AccountName,
                VoucherTypeId = s.VoucherTypeId,
                VoucherTypeName = s.VoucherTypeName,
                BillNumber = s.BillNumber,
                Dated = s.Dated,
                DueDate = GetDueDate(s),
                ReferenceId = s.ReferenceId,
                Balance = s.Balance,
                CreditDays = (endDate.Date - GetDueDate(s).Date).Days
            }).OrderByDescending(o => o.CreditDays).ToList();
            return new ReadOnlyCollection<PendingOverdueReportEntity>(rows);
        }

        /// <summary>
        /// Simple interest per receivable bill at the account's rate a year: from the due date (or
        /// the bill date) to endDate, on the open balance (or the bill amount), over a year of
        /// styleDays days.
        /// </summary>
        public ReadOnlyCollection<InterestDetailReportEntity> GetInterestDetails(DateTime startDate, DateTime endDate, Guid accountId, int styleDays, bool onDuedate, bool onPendingInvoices)
        {
            // The rows are limited to the given account.
            return new ReadOnlyCollection<InterestDetailReportEntity>(GetInterestRows(endDate, accountId, styleDays, onDuedate, onPendingInvoices));
        }

        public ReadOnlyCollection<InterestSummaryReportEntity> GetInterestSummary(DateTime startDate, DateTime endDate, int styleDays, bool onDuedate, bool onPendingInvoices)
        {
            // The interest rows are read for all accounts. Credit bills are already removed.
            var details = GetInterestRows(endDate, null, styleDays, onDuedate, onPendingInvoices);
            // The interest rows carry no account name, so names are taken from the pending bills,
            // one per account id.
            var names = GetPendingRows(endDate, null).GroupBy(g => g.AccountId).ToDictionary(k => k.Key, v => v.First().AccountName);
            // The rows are totalled per account. InterestPercentage is the largest rate among the
            // account's rows, and all of them are read from that account's option. An account with
            // no name found gets an empty string. The result is sorted by name.
            var rows = details.GroupBy(g => g.AccountId).Select(s => new InterestSummaryReportEntity
            {
                AccountId = s.Key,
                AccountName = names.ContainsKey(s.Key) ? names[s.Key] : string.Empty,
                InvoiceAmount = s.Sum(m => m.InvoiceAmount),
                InvoiceBalance = s.Sum(m => m.Balance),
                InterestPercentage = s.Max(m => m.InterestPercentage),
                InterestAmount = s.Sum(m => m.InterestAmount)
            }).OrderBy(o => o.AccountName).ToList();
            return new ReadOnlyCollection<InterestSummaryReportEntity>(rows);
        }

        private List<InterestDetailReportEntity> GetInterestRows(DateTime endDate, Guid? accountId, int styleDays, bool onDuedate, bool onPendingInvoices)
        {
            // A styleDays of zero or less means a 365-day year. For example, 360 gives a 360-day
            // year.
            var yearDays = styleDays > 0 ? styleDays : 365;
            // Only bills with IsDebit set get interest; credit bills are skipped.
            return GetPendingRows(endDate, accountId).Where(w => w.IsDebit).Select(s =>
            {
                var interestFrom = onDuedate ? GetDueDate(s) : s.Dated;
                // The day count is never below zero, so a bill whose interest start is after
                // endDate earns no interest rather than a negative amount.
                var days = Math.Max(0, (endDate.Date - interestFrom.Date).Days);
                // onPendingInvoices charges interest on the open balance; otherwise it is charged
                // on the full bill amount.
                var principal = onPendingInvoices ? s.Balance : s.Amount;
                // The decimal formula runs from left to right, and Math.Round rounds to 2 places
                // with midpoint-to-even. For example, a principal of 10000 at 18 percent for 73
                // days in a 365-day year gives 1800 * 73 / 365 = 360.00.
                return new InterestDetailReportEntity
                {
                    AccountId = s.AccountId,
                    VoucherId = s.ReferenceId,
                    VoucherTypeId = s.VoucherTypeId,
                    InvoiceDate = s.Dated,
                    InvoiceNumber = s.BillNumber,
                    InvoiceAmount = s.Amount,
                    Balance = s.Balance,
                    CreditDays = s.CreditDays,
                    InterestFrom = interestFrom,
                    InterestPercentage = s.InterestPercentage,
                    InterestAmount = Math.Round(principal * s.InterestPercentage / 100 * days / yearDays, 2)
                };
            }).ToList();
        }
    }
}
