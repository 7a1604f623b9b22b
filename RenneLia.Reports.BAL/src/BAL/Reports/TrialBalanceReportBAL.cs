/*
 * Builds trial balance rows for the current business and year over a date range, one version
 * totalled by account group and one by account. Both queries net debits against credits from
 * ledger postings within the inclusive date range. A positive net is shown as a debit and a
 * negative net as a credit of the same size. Both methods then call GetOpeningDifferance and
 * append one extra row carrying the net of the opening-type postings on the opposite side.
 */
#region NameSpaces

using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Reports.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using RenneLia.Reports.Entities.ReportListviewEntity;
using RenneLia.Reports.Entities.AccountReportEntity;

#endregion

namespace RenneLia.BAL.Reports
{
    public class TrialBalanceReportBAL : ReportBaseClass
    {
        #region Constructor

        /// <summary>
        /// Label shared by the extra opening-difference row in both report methods.
        /// </summary>
        private const string OpeningDiffText = "Opening Diff.";
        /// <summary>
        /// BusinessId and YearId set here through the base class filter every query below.
        /// </summary>
        public TrialBalanceReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId) { }

        #endregion

        #region TrialBalance

        public ReadOnlyCollection<TrialBalanceDisplayEntity> GetTrialBalanceByGroup(DateTime startDate, DateTime tillDate)
        {
            using (InitDataEntity())
            {
                // Nets each non-main-head group's postings, for example debits 1000 and credits
                // 1500 give -500, so Debit 0 and Credit 500.
                var retVal = (from t in DataEntity.AccountLedgers
                              where t.BusinessId == BusinessId && t.YearId == YearId && t.TransactionDate >= startDate && t.TransactionDate <= tillDate
                              join a in DataEntity.Accounts on t.AccountId equals a.AccountId
                              join g2 in DataEntity.AccountGroups.Where(w => !w.IsMainHead && w.BusinessId == BusinessId) on a.GroupId equals g2.GroupId
                              select new { g2.GroupName, g2.GroupId, Debit = t.DebitAmount, Credit = t.CreditAmount }).GroupBy(x => new { x.GroupName, x.GroupId }).
                        Select(group => new TrialBalanceDisplayEntity
                        {
                            GroupName = group.Key.GroupName,
                            GroupId = group.Key.GroupId,
                            Debit = Math.Abs(group.Sum(m => m.Debit - m.Credit) >= 0 ? group.Sum(m => m.Debit - m.Credit) : 0),
                            Credit = Math.Abs(group.Sum(m => m.Debit - m.Credit) < 0 ? group.Sum(m => m.Debit - m.Credit) : 0)
                        }).ToList();

                var retVal1 = new List<TrialBalanceDisplayEntity>();
                if (retVal != null)
                {
                    // Built with the same user, business and year, so group lookups stay within
                    // this business.
                    AccountGroupOperationsBAL accBal = new AccountGroupOperationsBAL(UserId, BusinessId, YearId);
                    // Ids of this business's main-head groups, used to pick the groups directly
                    // below them.
                    List<Guid> mainHeads = DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId && w.IsMainHead == true).Select(s => s.GroupId).ToList();
                    List<Guid> IdList = new List<Guid>();
                    // Visits each group whose parent is a main head.
                    foreach (var grp in DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId && w.ParentGroupid != null && mainHeads.Contains(w.ParentGroupid.Value)).ToList())
                    {
                        // acc supplies the GroupId and GroupName pairs matched against the group
                        // totals below.
                        var acc = accBal.GetAccountGroupsIncludingParentGroupId(grp.GroupId);

                        var ls = acc.Select(s => s.GroupId).ToList();

                        // Inner join, so a group total is kept only when its GroupId is in acc,
                        // and it is added once for each such match. Each kept row records the
                        // visited group as ParentGroupName and indents its own name by two spaces.
                        var sub = retVal.Join(acc, l => l.GroupId, subG => subG.GroupId, (l, subG) => new TrialBalanceDisplayEntity
                        {
                            ParentGroupName = grp.GroupName,
                            GroupId = subG.GroupId,
                            GroupName = "  " + subG.GroupName,
                            Credit = l.Credit,
                            Debit = l.Debit,
                        }).ToList();


                        if (sub != null)
                        {
                            retVal1.AddRange(sub);
                        }



                    }
                }

                // Net debit minus credit of opening-type postings in the same range, computed by
                // the method below.
                var OpeningDiff = GetOpeningDifferance(startDate, tillDate);

                var diffEntity = new TrialBalanceDisplayEntity();
                diffEntity.GroupName = string.Format("     {0}", OpeningDiffText);
                diffEntity.ParentGroupName = string.Format("xx---------{0}", OpeningDiffText);
                // The sign is swapped onto the other side: a net of 300 becomes Credit 300, and
                // -300 becomes Debit 300.
                diffEntity.Credit = OpeningDiff >= 0 ? Math.Abs(OpeningDiff) : 0;
                diffEntity.Debit = OpeningDiff < 0 ? Math.Abs(OpeningDiff) : 0;

                // The difference row is always added last, even when the difference is 0.
                retVal1.Add(diffEntity);

                return new ReadOnlyCollection<TrialBalanceDisplayEntity>(retVal1);
            }
        }

        /// <summary>
        /// Gives the same debit or credit netting as the group report, but one row per account,
        /// with no parent-group nesting.
        /// </summary>
        public List<TrialBalanceReportEntity> GetTrialBalanceByAccount(DateTime startDate, DateTime tillDate)
        {
            using (InitDataEntity())
            {
                List<TrialBalanceReportEntity> retVal = new List<TrialBalanceReportEntity>();

                // Reaches the account and its group through the ledger's Account navigation, and
                // groups by group and account together, so each account gets one row under its
                // group.
                var retVal2 = (from t in DataEntity.AccountLedgers
                               where t.BusinessId == BusinessId && t.YearId == YearId && t.TransactionDate >= startDate && t.TransactionDate <= tillDate
                               join g2 in DataEntity.AccountGroups.Where(w => !w.IsMainHead && w.BusinessId == BusinessId) on t.Account.GroupId equals g2.GroupId
                               select new { g2.GroupName, g2.GroupId, t.Account.AccountId, t.Account.AccountName, Debit = t.DebitAmount, Credit = t.CreditAmount }).GroupBy(x => new { x.GroupName, x.GroupId, x.AccountId, x.AccountName }).
                        Select(group => new TrialBalanceReportEntity
                        {
                            GroupName = group.Key.GroupName,
                            GroupId = group.Key.GroupId,
                            AccountName = group.Key.AccountName,
                            AccountId = group.Key.AccountId,
                            DebitAmount = Math.Abs(group.Sum(m => m.Debit - m.Credit) >= 0 ? group.Sum(m => m.Debit - m.Credit) : 0),
                            CreditAmount = Math.Abs(group.Sum(m => m.Debit - m.Credit) < 0 ? group.Sum(m => m.Debit - m.Credit) : 0)
                        }).ToList();

                // Account rows come first, and the opening difference row follows them.
                retVal.AddRange(retVal2);

                var OpeningDiff = GetOpeningDifferance(startDate, tillDate);

                var diffEntity = new TrialBalanceReportEntity();
                // Only GroupName is set on this row, so its account fields keep their defaults.
                diffEntity.GroupName = string.Format("xx---- {0}", OpeningDiffText);
                // A positive difference goes to CreditAmount here. Net 500 gives CreditAmount 500.
                // Net -200 gives DebitAmount 200.
                diffEntity.CreditAmount = OpeningDiff >= 0 ? Math.Abs(OpeningDiff) : 0;
                diffEntity.DebitAmount = OpeningDiff < 0 ? Math.Abs(OpeningDiff) : 0;

                // Appended even when the difference is 0, so the list always ends with this row.
                retVal.Add(diffEntity);

                return retVal;
            }
        }

        /// <summary>
        /// Gives the net debit minus credit of postings made with Opening, OpeningBalance (a
        /// product's opening stock) or JournalOpening vouchers in the range. A positive value means
        /// debits exceed credits. It returns 0 when
        /// there are no such postings.
        /// </summary>
        public decimal GetOpeningDifferance(DateTime startDate, DateTime tillDate)
        {
            using (InitDataEntity())
            {
                decimal closingDbCr = 0;

                // Keeps ledger rows in range whose voucher type is one of the three opening types
                // defined for this business. The join returns only the ledger row.
                var abb = DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId
                       && w.TransactionDate >= startDate && w.TransactionDate <= tillDate).Join(DataEntity.VoucherTypes
                       .Where(w => w.BusinessId == BusinessId && (w.VoucherTypeId == (short)VoucherTypes.Opening || w.VoucherTypeId == (short)VoucherTypes.OpeningBalance || w.VoucherTypeId == (short)VoucherTypes.JournalOpening)), t => t.VoucherTypeId, v => v.VoucherTypeId, (t, v) => t);

                // With no matching postings the sum is skipped and closingDbCr stays 0.
                if (abb != null && abb.Count() > 0)
                {
                    // Positive when opening debits exceed opening credits. For example, debits 800
                    // and credits 500 give 300.
                    closingDbCr = (decimal)abb.Sum(s => s.DebitAmount - s.CreditAmount);
                }

                return closingDbCr;
            }
        }

        #endregion
    }
}
