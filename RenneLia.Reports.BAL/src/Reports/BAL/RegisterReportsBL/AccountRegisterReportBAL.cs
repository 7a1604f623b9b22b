/*
 * Reads account ledger lines for the current year and returns them at four levels of detail for a
 * register report. The levels are totals per parent voucher type, totals per account group within
 * one parent type, daily totals within one parent type, and the individual lines. Each level
 * narrows the next through the parentVoucherTypeId and groupId it takes. Every method filters by
 * the inherited YearId and an inclusive start and end date. Each opens the data context with
 * InitDataEntity and materialises its results before leaving the using block.
 */
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.RegisterEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.Reports.BAL.RegisterReportsBL
{
    /// <summary>
    /// The userId, businessId and yearId are passed unchanged to ReportBaseClass, which supplies
    /// the YearId that every query here filters on.
    /// </summary>
    public class AccountRegisterReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Constructor userId,businessId and yearId
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public AccountRegisterReportBAL(Guid userId,Guid businessId,Guid yearId):base(userId,businessId,yearId)
        {
            
        }

        /// <summary>
        /// Get registers
        /// </summary>
        /// <param name="startdate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="excludeVoucherType">Parent Voucher Types to exclude</param>
        /// <returns>List of register</returns>
        public List<AccountRegisterVoucherTypeEntity> GetRegisterVoucherTypeSummary(DateTime startdate, DateTime endDate, List<short> excludeVoucherType)
        {
            // Starts as an empty list and is replaced by the query result, so callers get an empty
            // list rather than null when no ledger lines match.
            var list = new List<AccountRegisterVoucherTypeEntity>();


            // The using block disposes whatever InitDataEntity returns, so ToList must run inside
            // it; enumerating the deferred query after the block would run against a disposed
            // object.
            using (InitDataEntity())
            {
                // Excludes ledger lines whose parent voucher type is in excludeVoucherType; an
                // empty list excludes nothing. Rows are keyed by the system voucher type name
                // together with ParentVoucherTypeId, so two parent ids that share a name still
                // come back as separate rows.
                var objQuery = from g in DataEntity.AccountLedgers 
                               where g.YearId == YearId && g.TransactionDate >= startdate && g.TransactionDate <= endDate && !excludeVoucherType.Contains(g.VoucherType.ParentVoucherTypeId)
                               group g by new { ParentVoucherTypeName = g.VoucherType.SystemVoucherType.VoucherTypeName, g.VoucherType.ParentVoucherTypeId } into s
                               select new AccountRegisterVoucherTypeEntity { VoucherName = s.Key.ParentVoucherTypeName, ParentVoucherTypeId = s.Key.ParentVoucherTypeId, DebitAmount = s.Sum(m => m.DebitAmount), CreditAmount = s.Sum(m => m.CreditAmount) };
                // Sorting by name happens after projection, so the order follows the displayed
                // voucher name rather than the id.
                list = objQuery.OrderBy(o => o.VoucherName).ToList();
            }


            return list;
        }

        /// <summary>
        /// Get registers
        /// </summary>
        /// <param name="startdate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="parentVoucherTypeId">Parent Voucher Type</param>
        /// <returns>List of register</returns>
        public List<AccountRegisterGroupSummaryEntity> GetRegisterGroupSummary(DateTime startdate, DateTime endDate, short parentVoucherTypeId)
        {
            // Returned as an empty list when nothing matches, never null.
            var list = new List<AccountRegisterGroupSummaryEntity>();


            using (InitDataEntity())
            {
                // Lines with both amounts zero are dropped, so an account group whose lines are
                // all zero produces no row. ParentVoucherTypeId is fixed by the filter, which
                // makes each row one account group. For example, group lines of debit 100 and
                // credit 40 become one row with DebitAmount 100 and CreditAmount 40.
                var objQuery = (from g in DataEntity.AccountLedgers
                                where g.YearId == YearId && g.TransactionDate >= startdate && g.TransactionDate <= endDate && g.VoucherType.ParentVoucherTypeId == parentVoucherTypeId &&
                                      (g.DebitAmount > 0 || g.CreditAmount > 0)
                                group g by new { g.Account.AccountGroup.GroupName, g.Account.GroupId, g.VoucherType.ParentVoucherTypeId } into s
                                select new AccountRegisterGroupSummaryEntity { GroupId = s.Key.GroupId, GroupName = s.Key.GroupName, CreditAmount = s.Sum(m => m.CreditAmount), DebitAmount = s.Sum(m => m.DebitAmount), ParentVoucherTypeId = s.Key.ParentVoucherTypeId });
                // Ordered by group name for display, so ties between equal names have no fixed
                // order.
                list = objQuery.OrderBy(o => o.GroupName).ToList();
            }


            return list;
        }

        /// <summary>
        /// Get registers
        /// </summary>
        /// <param name="startdate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="parentVoucherTypeId">Parent Voucher Type</param>
        /// <param name="groupId">ID of the group</param>
        /// <returns>List of register</returns>
        public List<AccountRegisterSummaryEntity> GetRegisterSummary(DateTime startdate, DateTime endDate,short parentVoucherTypeId,Guid? groupId)
        {
            // Same query shape in both branches; only the account group condition differs.
            var list = new List<AccountRegisterSummaryEntity>();
            

            using (InitDataEntity())
            {
                // A groupId narrows the totals to one account group; null takes every group within
                // the parent voucher type.
                if (groupId.HasValue)
                {
                    // Grouping uses the full TransactionDate value, so lines on the same date with
                    // different time parts form separate rows. Lines sharing one value sum
                    // together, for example debits of 50 and 30 give one row with DebitAmount 80.
                    var objQuery = (from g in DataEntity.AccountLedgers
                                    where g.YearId == YearId && g.TransactionDate >= startdate && g.TransactionDate <= endDate && g.VoucherType.ParentVoucherTypeId == parentVoucherTypeId &&
                                          g.Account.GroupId == groupId.Value
                                    group g by new { Dated = g.TransactionDate, g.VoucherType.ParentVoucherTypeId } into s
                                    select new AccountRegisterSummaryEntity
                                    {
                                        Dated = s.Key.Dated,
                                        ParentVoucherTypeId = s.Key.ParentVoucherTypeId,
                                        CreditAmount = s.Sum(m => m.CreditAmount),
                                        DebitAmount = s.Sum(m => m.DebitAmount)
                                    });

                    // Rows come back in date order for the register's day-by-day listing.
                    list = objQuery.OrderBy(o => o.Dated).ToList();
                }
                else
                {
                    // Unlike GetRegisterGroupSummary, lines with zero amounts are not filtered out
                    // here, so a date holding only zero lines still yields a row with zero totals.
                    var objQuery = (from g in DataEntity.AccountLedgers
                                    where g.YearId == YearId && g.TransactionDate >= startdate && g.TransactionDate <= endDate && g.VoucherType.ParentVoucherTypeId == parentVoucherTypeId
                                    group g by new { Dated = g.TransactionDate, g.VoucherType.ParentVoucherTypeId } into s
                                    select new AccountRegisterSummaryEntity
                                    {
                                        Dated = s.Key.Dated,
                                        ParentVoucherTypeId = s.Key.ParentVoucherTypeId,
                                        CreditAmount = s.Sum(m => m.CreditAmount),
                                        DebitAmount = s.Sum(m => m.DebitAmount)
                                    });

                    // Same ordering as the group-filtered branch, so callers see a consistent
                    // shape whichever branch runs.
                    list = objQuery.OrderBy(o => o.Dated).ToList();
                }
            }
            

            return list;
        }
        /// <summary>
        /// Get registers
        /// </summary>
        /// <param name="startdate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="parentVoucherTypeId">Parent Voucher Type</param>
        /// <param name="groupId">ID of the group</param>
        /// <returns>List of register</returns>
        public List<AccountRegisterEntity> GetRegister(DateTime startdate, DateTime endDate, short parentVoucherTypeId, Guid? groupId)
        {
            // Each result row stands for one ledger line; nothing is aggregated at this level.
            var list = new List<AccountRegisterEntity>();

           

            using (InitDataEntity())
            {
                // Null groupId returns lines from every account group under the parent voucher
                // type.
                if (groupId.HasValue)
                {
                    // Uses the specific voucher type name and VoucherTypeId, not the parent type,
                    // so lines under one parent can show different type names. Rows sort by date,
                    // then by that name. Lines equal on both have no guaranteed order.
                    list = DataEntity.AccountLedgers.Where(w => w.YearId == YearId && w.Account.GroupId==groupId.Value && w.TransactionDate >= startdate && w.TransactionDate <= endDate
                      && w.VoucherType.ParentVoucherTypeId == parentVoucherTypeId).Select(s => new AccountRegisterEntity
                      {
                          AccountName = s.Account.AccountName,
                          BankName = s.BankName,
                          ChequeDate = s.ChequeDate,
                          ChequeNumber = s.ChequeNumber,
                          CreditAmount = s.CreditAmount,
                          Dated = s.TransactionDate,
                          DebitAmount = s.DebitAmount,
                          Narration = s.Narration,
                          VoucherId = s.VoucherId,
                          VoucherNumber = s.VoucherNumber,
                          VoucherTypeId = s.VoucherTypeId,
                          VoucherTypeName = s.VoucherType.VoucherTypeName
                      }).OrderBy(o => o.Dated).ThenBy(t => t.VoucherTypeName).ToList();
                }
                else
                {
                    // Identical projection and ordering to the group branch, so any field added to
                    // AccountRegisterEntity must be set in both places.
                    list = DataEntity.AccountLedgers.Where(w => w.YearId == YearId && w.TransactionDate >= startdate && w.TransactionDate <= endDate
                       && w.VoucherType.ParentVoucherTypeId == parentVoucherTypeId).Select(s => new AccountRegisterEntity
                       {
                           AccountName = s.Account.AccountName,
                           BankName = s.BankName,
                           ChequeDate = s.ChequeDate,
                           ChequeNumber = s.ChequeNumber,
                           CreditAmount = s.CreditAmount,
                           Dated = s.TransactionDate,
                           DebitAmount = s.DebitAmount,
                           Narration = s.Narration,
                           VoucherId = s.VoucherId,
                           VoucherNumber = s.VoucherNumber,
                           VoucherTypeId = s.VoucherTypeId,
                           VoucherTypeName = s.VoucherType.VoucherTypeName
                       }).OrderBy(o => o.Dated).ThenBy(t => t.VoucherTypeName).ToList();
                }
            }
                

            // Holds the materialised lines, or an empty list when the filters match nothing.
            return list;
        }
    }
}
