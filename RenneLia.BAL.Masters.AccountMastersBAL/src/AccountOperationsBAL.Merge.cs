/*
 * Folds one account into another in two stages on one data context. First, the rows that carry a
 * balance per year (Opening ledger rows and year mappings) are either netted into the kept
 * account's row for the same year or handed over. Then every other row naming the merged account
 * is re-pointed, and the merged account's own detail rows are dropped. Nothing is written until
 * the single save at the end, so each query in between reads the database as it was before the
 * pending edits.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Enums;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class AccountOperationsBAL
    {
        /// <summary>
        /// Merges one account into another within the account context: every ledger row (as
        /// account or as particular account), pending bill, bill adjustment and voucher type
        /// excise account naming the merged account is re-pointed to the kept one; its opening
        /// rows and year openings/closings are added into the kept account's (netted Dr/Cr), or
        /// re-pointed where the kept account has none for that year; its own address, option,
        /// tax and excise rows are removed, and so is the account. All of it is saved at once, so
        /// if a table outside this context still names the merged account the delete fails and
        /// nothing changes. System defined accounts cannot be merged away.
        /// </summary>
        public void MergeAccount(Guid mergedAccountId, Guid keptAccountId)
        {
            // Checked before anything is loaded, because with equal ids the same row would be both
            // kept and deleted at the end.
            if (mergedAccountId == keptAccountId)
            {
                throw new InvalidOperationException("An account cannot be merged into itself.");
            }
            using (InitDataEntity())
            {
                // Both lookups are limited to the current BusinessId, so an id from another
                // business reads as missing. SingleOrDefault throws if more than one row matches.
                Account merged = DataEntity.Accounts.Where(w => w.AccountId == mergedAccountId && w.BusinessId == BusinessId).SingleOrDefault();
                Account kept = DataEntity.Accounts.Where(w => w.AccountId == keptAccountId && w.BusinessId == BusinessId).SingleOrDefault();
                if (merged == null || kept == null)
                {
                    throw new InvalidOperationException("Account does not exist");
                }
                // Only the merged account is tested. A null or zero SystemDefinedId counts as user
                // created, and the kept account may itself be system defined.
                if (merged.SystemDefinedId.HasValue && merged.SystemDefinedId.Value != 0)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "{0} is a system defined account.", merged.AccountName));
                }

                // The kept id as text becomes the reference and voucher number of any opening row
                // handed over. This is the same key the opening writer uses (reference number =
                // account id) when it looks the row up later.
                string keptReference = Convert.ToString(keptAccountId, CultureInfo.CurrentCulture);
                // ToList reads all of the merged account's opening rows first, so rows can be
                // changed or removed inside the loop without disturbing the query.
                foreach (AccountLedger opening in DataEntity.AccountLedgers.Where(w => w.AccountId == mergedAccountId && w.VoucherTypeId == (short)VoucherTypeEnum.Opening).ToList())
                {
                    // Matched on year and on the estimate flag, so the normal opening and the
                    // estimate opening of a year are each netted with their own counterpart.
                    AccountLedger keptOpening = DataEntity.AccountLedgers.Where(w => w.AccountId == keptAccountId && w.YearId == opening.YearId
                        && w.VoucherTypeId == (short)VoucherTypeEnum.Opening && w.IsEstimateEntry == opening.IsEstimateEntry).FirstOrDefault();
                    if (keptOpening == null)
                    {
                        // The kept account has no opening for this year, so the row is handed over
                        // whole. Every account field is rewritten, so the row looks as if the
                        // opening writer had created it for the kept account.
                        opening.AccountId = keptAccountId;
                        opening.ParticularAccountId = keptAccountId;
                        opening.TransactionId = keptAccountId;
                        opening.ReferenceNumber = keptReference;
                        opening.VoucherNumber = keptReference;
                        opening.UpdatedBy = UserId;
                        opening.UpdatedOn = DateTime.Now;
                    }
                    else
                    {
                        // Each side is taken as debit minus credit, and the sum is split back onto
                        // one side. Example: kept Dr 100 and merged Cr 30 give 70, stored as Dr
                        // 70, Cr 0; kept Dr 100 and merged Cr 150 give -50, stored as Dr 0, Cr 50;
                        // a sum of 0 clears both.
                        decimal net = keptOpening.DebitAmount - keptOpening.CreditAmount + opening.DebitAmount - opening.CreditAmount;
                        keptOpening.DebitAmount = net > 0 ? net : decimal.Zero;
                        keptOpening.CreditAmount = net < 0 ? -net : decimal.Zero;
                        keptOpening.UpdatedBy = UserId;
                        keptOpening.UpdatedOn = DateTime.Now;
                        DataEntity.AccountLedgers.Remove(opening);
                    }
                }
                // Opening rows are left out because the loop above already dealt with them. A row
                // qualifies if the merged account is its account, its particular account, or both.
                foreach (AccountLedger ledger in DataEntity.AccountLedgers.Where(w => w.VoucherTypeId != (short)VoucherTypeEnum.Opening
                    && (w.AccountId == mergedAccountId || w.ParticularAccountId == mergedAccountId)).ToList())
                {
                    // The two columns are tested separately. A row naming the merged account in
                    // both has both moved, and a row naming it in only one keeps the other column
                    // as it was.
                    if (ledger.AccountId == mergedAccountId)
                    {
                        ledger.AccountId = keptAccountId;
                    }
                    if (ledger.ParticularAccountId == mergedAccountId)
                    {
                        ledger.ParticularAccountId = keptAccountId;
                    }
                    ledger.UpdatedBy = UserId;
                    ledger.UpdatedOn = DateTime.Now;
                }

                // Same pattern as the openings: a year the kept account lacks is handed over, and
                // a year both accounts have is netted into the kept mapping, after which the
                // merged mapping is removed.
                foreach (AccountFinancialYearMapping yearMapping in DataEntity.AccountFinancialYearMappings.Where(w => w.AccountId == mergedAccountId).ToList())
                {
                    AccountFinancialYearMapping keptMapping = DataEntity.AccountFinancialYearMappings.Where(w => w.AccountId == keptAccountId && w.YearId == yearMapping.YearId).FirstOrDefault();
                    if (keptMapping == null)
                    {
                        yearMapping.AccountId = keptAccountId;
                    }
                    else
                    {
                        // Null balances count as zero. Example: a kept opening of Dr 500 with Cr
                        // null and a merged opening of Cr 200 give 300, stored as Dr 300, Cr 0.
                        // Closing balances are netted the same way, independently of the openings.
                        decimal opening = keptMapping.OpeningBalanceDebit.GetValueOrDefault() - keptMapping.OpeningBalanceCredit.GetValueOrDefault()
                            + yearMapping.OpeningBalanceDebit.GetValueOrDefault() - yearMapping.OpeningBalanceCredit.GetValueOrDefault();
                        keptMapping.OpeningBalanceDebit = opening > 0 ? opening : decimal.Zero;
                        keptMapping.OpeningBalanceCredit = opening < 0 ? -opening : decimal.Zero;
                        decimal closing = keptMapping.ClosingBalanceDebit.GetValueOrDefault() - keptMapping.ClosingBalanceCredit.GetValueOrDefault()
                            + yearMapping.ClosingBalanceDebit.GetValueOrDefault() - yearMapping.ClosingBalanceCredit.GetValueOrDefault();
                        keptMapping.ClosingBalanceDebit = closing > 0 ? closing : decimal.Zero;
                        keptMapping.ClosingBalanceCredit = closing < 0 ? -closing : decimal.Zero;
                        DataEntity.AccountFinancialYearMappings.Remove(yearMapping);
                    }
                }

                // Pending bills and bill adjustments are only re-pointed, never netted, so the
                // bills of both accounts end up listed under the kept account.
                foreach (PendingBill pendingBill in DataEntity.PendingBills.Where(w => w.AccountId == mergedAccountId).ToList())
                {
                    pendingBill.AccountId = keptAccountId;
                }
                foreach (VoucherBillAdjustment adjustment in DataEntity.VoucherBillAdjustments.Where(w => w.AccountId == mergedAccountId).ToList())
                {
                    adjustment.AccountId = keptAccountId;
                }
                // A voucher type may name the merged account in any of its three excise columns,
                // and each column is switched on its own.
                foreach (VoucherType voucherType in DataEntity.VoucherTypes.Where(w => w.ExciseAccountId == mergedAccountId
                    || w.ExciseCess1AccountId == mergedAccountId || w.ExciseCess2AccountId == mergedAccountId).ToList())
                {
                    if (voucherType.ExciseAccountId == mergedAccountId)
                    {
                        voucherType.ExciseAccountId = keptAccountId;
                    }
                    if (voucherType.ExciseCess1AccountId == mergedAccountId)
                    {
                        voucherType.ExciseCess1AccountId = keptAccountId;
                    }
                    if (voucherType.ExciseCess2AccountId == mergedAccountId)
                    {
                        voucherType.ExciseCess2AccountId = keptAccountId;
                    }
                }

                // The merged account's addresses, options, tax and excise details are deleted, not
                // moved, so the kept account's own rows of these kinds stay as they are.
                DataEntity.AccountMailingAddresses.RemoveRange(DataEntity.AccountMailingAddresses.Where(w => w.AccountId == mergedAccountId).ToList());
                DataEntity.AccountShipAddresses.RemoveRange(DataEntity.AccountShipAddresses.Where(w => w.AccountId == mergedAccountId).ToList());
                DataEntity.AccountOptions.RemoveRange(DataEntity.AccountOptions.Where(w => w.AccountId == mergedAccountId).ToList());
                DataEntity.AccountTaxes.RemoveRange(DataEntity.AccountTaxes.Where(w => w.AccountId == mergedAccountId).ToList());
                DataEntity.AccountsExciseDetails.RemoveRange(DataEntity.AccountsExciseDetails.Where(w => w.AccountId == mergedAccountId).ToList());
                DataEntity.Accounts.Remove(merged);
                // The kept account is stamped with the current user and time even when none of its
                // other rows changed.
                kept.UpdatedBy = UserId;
                kept.UpdatedOn = DateTime.Now;
                SaveChanges(MethodBase.GetCurrentMethod());
            }
        }
    }
}
