/*
 * Builds reverse-charge tax verification reports for one business and year over a date range.
 * GetRCMEntries reads voucher line items and keeps only those on vouchers with parent type 4 or 29
 * and statutory entry type 2 whose account has a reverse-charge type other than None.
 * GetRCMDailySummary calls GetRCMEntries, totals the rows per day and works out whether tax is
 * payable and how much. Both rely on BusinessId, YearId and the data context that the base class
 * provides.
 */
using RenneLia.DAL.ReportData;
using RenneLia.Enums;
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.Reports.BAL.TaxReportsBL
{
    /// <summary>
    /// Holds no state of its own; every query is scoped by the identifiers passed to the base
    /// class.
    /// </summary>
    public class RCMReportBAL : BusinessLayer.ReportBaseClass
    {
        #region :: Constructor ::
        public RCMReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId) { }
        #endregion

        #region :: Business Methods ::
        /// <summary>
        /// A day's daily-type total must be strictly greater than dailyRCMLimit to count as
        /// payable; equal to the limit gives "NO".
        /// </summary>
        public List<RCMVerificationSummaryEntity> GetRCMDailySummary(DateTime startDate, DateTime endDate,decimal dailyRCMLimit)
        {
            #region :: Implementation ::
            var reportList = GetRCMEntries(startDate, endDate);
            if (reportList != null)
            {
                // The group key includes the interstate flag and tax rate, so one date can give
                // several summary rows, one per flag and rate pair. Sorting by date keeps a day's
                // rows together but does not order them within the day.
                return (from g in reportList
                        group g by new { g.VoucherDate, g.IsInterstate, g.TaxPercentage } into s
                        select new RCMVerificationSummaryEntity
                        {
                            // A group is "YES" if its daily total exceeds the limit or any
                            // compulsory or import total is positive. With a limit of 5000, daily
                            // rows of 4000 and 2000 give 6000, so "YES". Tax columns include the
                            // daily amounts even when the row is "NO". At 18%, an amount of 1000
                            // gives 180 IGST when interstate, or 90 CGST and 90 SGST otherwise.
                            // Because the flag is in the key, each row fills either IGST or CGST
                            // and SGST, never both.
                            VoucherDate = s.Key.VoucherDate,
                            DailyAmount = s.Sum(m => m.DailyAmount),
                            RCMCompulsoryAmount = s.Sum(m => m.RCMCompulsoryAmount),
                            RCMImportAmount = s.Sum(m => m.RCMImportAmount),
                            IsRCMPayable = (s.Sum(m => m.DailyAmount) > dailyRCMLimit || s.Sum(m => m.RCMCompulsoryAmount) > 0 || s.Sum(m => m.RCMImportAmount) > 0) ? "YES" : "NO",
                            IGSTPayable = s.Sum(m => m.IsInterstate ? (((m.RCMCompulsoryAmount + m.RCMImportAmount + m.DailyAmount) * s.Key.TaxPercentage / 100)) : 0),
                            CGSTPayable = s.Sum(m => !m.IsInterstate ? (((m.RCMCompulsoryAmount + m.RCMImportAmount + m.DailyAmount) * s.Key.TaxPercentage / 100)/2) : 0),
                            SGSTPayable = s.Sum(m => !m.IsInterstate ? (((m.RCMCompulsoryAmount + m.RCMImportAmount + m.DailyAmount) * s.Key.TaxPercentage / 100)/2) : 0)
                        }).OrderBy(o => o.VoucherDate).ToList();
            }
            return null;
            #endregion
        }

        /// <summary>
        /// Returns one row per matching line item, sorted by voucher date and then by manual
        /// voucher number.
        /// </summary>
        public List<RCMVerificationEntity> GetRCMEntries(DateTime startDate, DateTime endDate)
        {
            #region :: Implementation ::
            // Both ToList calls run inside this block, so every read finishes before the context
            // is disposed.
            using (InitDataEntity())
            {
                // The two alternatives differ only in the parent voucher type. Their null checks
                // on AccountTax and GSTReverseChargeType come before .Value, so later .Value reads
                // on the reverse-charge type only see accounts that have one.
                return (from s in DataEntity.VoucherLineItems.Where(w => w.Voucher.BusinessId == BusinessId
                                                                        && w.Voucher.YearId == YearId
                                                                        && w.Voucher.Dated >= startDate
                                                                        && w.Voucher.Dated <= endDate
                                                                        && (
                                                                                (w.Voucher.VoucherType.ParentVoucherTypeId == 4
                                                                                && w.Account.AccountTax != null
                                                                                && w.Account.AccountTax.GSTReverseChargeType != null 
                                                                                && w.Account.AccountTax.GSTReverseChargeType.Value != (short)ReverseChargeTypeEnum.None
                                                                                && w.Voucher.StatutoryEntryType != null
                                                                                && w.Voucher.StatutoryEntryType.Value == 2)
                                                                                ||
                                                                                (w.Voucher.VoucherType.ParentVoucherTypeId == 29
                                                                                && w.Account.AccountTax != null
                                                                                && w.Account.AccountTax.GSTReverseChargeType != null
                                                                                && w.Account.AccountTax.GSTReverseChargeType.Value != (short)ReverseChargeTypeEnum.None
                                                                                && w.Voucher.StatutoryEntryType != null
                                                                                && w.Voucher.StatutoryEntryType.Value == 2)

                                                                            )).ToList()
                        select new RCMVerificationEntity
                        {
                            // Each line's amount goes into at most one of the compulsory, import
                            // or daily columns, chosen by the account's reverse-charge type. Any
                            // other non-None type leaves all three at zero, so the line adds
                            // nothing to the summary totals. Enum values are turned into their
                            // names as text, with an empty string when absent.
                            AccountName = s.Account.AccountName,
                            RCMCompulsoryAmount =
                            (s.Account.AccountTax != null
                                && s.Account.AccountTax.GSTReverseChargeType.Value == (short)ReverseChargeTypeEnum.RCM) ? s.Amount : 0,
                            RCMImportAmount =
                            (s.Account.AccountTax != null
                                && s.Account.AccountTax.GSTReverseChargeType.Value == (short)ReverseChargeTypeEnum.Imports) ? s.Amount : 0,
                            DailyAmount =
                            (s.Account.AccountTax != null
                                && s.Account.AccountTax.GSTReverseChargeType.Value == (short)ReverseChargeTypeEnum.Daily) ? s.Amount : 0,
                            ReverseChargeType = (s.Account.AccountTax != null && s.Account.AccountTax.GSTReverseChargeType != null) ? s.Account.AccountTax.GSTReverseChargeType.Value : (short)0,
                            ITCEligibility = (s.Account.AccountTax != null && s.Account.AccountTax.GSTITCEligibility != null) ? Convert.ToString((ITCEligibilityEnum)s.Account.AccountTax.GSTITCEligibility.Value) : "",
                            ReverseChargeTypeStr = (s.Account.AccountTax != null && s.Account.AccountTax.GSTReverseChargeType != null) ? Convert.ToString((ReverseChargeTypeEnum)s.Account.AccountTax.GSTReverseChargeType.Value) : "",
                            VoucherDate = s.Voucher.Dated,
                            VoucherId = s.VoucherId,
                            VoucherNumber = s.Voucher.ManualNumber,
                            VoucheTypeId = s.Voucher.VoucherTypeId,
                            VoucherType = s.Voucher.VoucherType.VoucherTypeName,
                            TaxPercentage = s.Account.AccountTax != null ? s.Account.AccountTax.TaxPercentage : 0,
                            IsInterstate = s.Voucher.IsInterstate
                        }).OrderBy(o => o.VoucherDate).ThenBy(t => t.VoucherNumber).ToList();
            }
            #endregion
        }
        #endregion
    }
}
