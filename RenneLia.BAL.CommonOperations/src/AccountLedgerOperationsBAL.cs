/*
 * Records, removes and reads rows of the AccountLedgers set, using the data context and the user,
 * business and year ids inherited from the base class. AddUpdateLedgerEntry makes the stored rows
 * of one voucher match a submitted list of amount lines. It checks that debits equal credits,
 * removes rows missing from the list, updates matching rows or adds new ones, and then saves once.
 * DeleteLedger removes rows by voucher type and transaction within the current year. The two
 * getters copy rows into custom entities, either by business or by ledger id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enums = RenneLia.Enums;
using BusinessLayer = RenneLia.BusinessLayer;
using Entities = RenneLia.CommonEntities;
using RenneLia.DAL.GistData;
using MethodBase = System.Reflection.MethodBase;

namespace RenneLia.BAL.CommonOperations
{
    public class AccountLedgerOperationsBAL : BusinessLayer.BaseClass
    {
        public AccountLedgerOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
            // YearId is set here as well as passed to the base, because the queries below filter
            // on this.YearId.
            this.YearId = yearId;
        }

        public AccountLedgerOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        /// <summary>
        /// A null entity does nothing. Otherwise the voucher's stored rows end up as exactly one
        /// row per submitted amount line.
        /// </summary>
        public void AddUpdateLedgerEntry(Entities.AccountLedgerCustomEntity ledgerEntity)
        {
            try
            {
                if (ledgerEntity != null)
                {
                    // Debit and credit totals are summed separately. For example, Debit 100
                    // against Credit 60 and 40 gives 100 on each side and passes, while Debit 100
                    // against Credit 90 throws unless the entry is an opening balance.
                    decimal debitAmount = ledgerEntity.LedgerAmount.Where(w => w.AmountType == Enums.AmountTypeEnum.Debit).Sum(s => s.Amount);
                    decimal creditAmount = ledgerEntity.LedgerAmount.Where(w => w.AmountType == Enums.AmountTypeEnum.Credit).Sum(s => s.Amount);

                    if (debitAmount != creditAmount
                        && !ledgerEntity.IsOpeningBalance)
                    {
                        throw new Exception("Invalid ledger amount");
                    }

                    // Loads every stored row of this voucher (same voucher type and id) in the
                    // current year.
                    List<AccountLedger> ledgers = this.DataEntity.AccountLedgers.Where(w => w.VoucherTypeId == ledgerEntity.VoucherTypeId
                                                                    && w.YearId == this.YearId
                                                                    && w.VoucherId == ledgerEntity.VoucherId).ToList();

                    // Keeps only the rows whose LedgerId appears on no submitted line. Removing
                    // them drops lines the caller deleted from the voucher.
                    ledgers = ledgers.Where(w => !ledgerEntity.LedgerAmount.Select(s => s.LedgerId).Contains(w.LedgerId)).ToList();

                    foreach (AccountLedger ledger in ledgers)
                    {
                        this.DataEntity.AccountLedgers.Remove(ledger);
                    }

                    foreach (Entities.AccountLedgerAmountCustomEntity amountLineItem in ledgerEntity.LedgerAmount)
                    {
                        // This lookup is by LedgerId alone, with no voucher or year filter.
                        // SingleOrDefault throws if more than one row shares the id.
                        AccountLedger ledger = this.DataEntity.AccountLedgers.Where(w => w.LedgerId == amountLineItem.LedgerId).SingleOrDefault();

                        if (ledger != null)
                        {
                            ledger.UpdatedOn = DateTime.Now;
                            ledger.UpdatedBy = this.UserId;
                        }
                        else
                        {
                            // A line whose LedgerId matches no row gets a new row with a fresh id.
                            // CreatedOn and CreatedBy are set only on this path, while existing
                            // rows get UpdatedOn and UpdatedBy instead.
                            ledger = new AccountLedger();
                            ledger.BusinessId = this.BusinessId;
                            ledger.CreatedOn = DateTime.Now;
                            ledger.CreatedBy = this.UserId;
                            ledger.YearId = this.YearId;
                            ledger.LedgerId = Guid.NewGuid();
                            this.DataEntity.AccountLedgers.Add(ledger);
                        }

                        // Voucher-level values come from the header entity and per-line values
                        // from the amount line, so every row of a voucher shares the same number,
                        // date and reference.
                        ledger.IsEstimateEntry = ledgerEntity.IsEstimateEntry;
                        ledger.Narration = amountLineItem.Narration;
                        ledger.ReferenceNumber = ledgerEntity.ReferenceNumber;
                        ledger.VoucherNumber = ledgerEntity.VoucherNumber;
                        ledger.TransactionDate = ledgerEntity.TransactionDate;
                        ledger.VoucherTypeId = ledgerEntity.VoucherTypeId;
                        ledger.VoucherId = ledgerEntity.VoucherId;
                        ledger.TransactionId = amountLineItem.TransactionId;
                        ledger.AccountId = amountLineItem.AccountId;
                        ledger.ParticularAccountId = amountLineItem.ParticularAccountId;
                        ledger.SerialNumber = amountLineItem.SerialNumber;
                        ledger.BankName = amountLineItem.BankName;
                        ledger.ChequeDate = amountLineItem.ChequeDate;
                        ledger.ChequeNumber = amountLineItem.ChequeNumber;

                        // Any amount type other than Debit is stored as a credit. The opposite
                        // column is zeroed so that a row switching sides keeps no old amount.
                        if (amountLineItem.AmountType == Enums.AmountTypeEnum.Debit)
                        {
                            ledger.DebitAmount = amountLineItem.Amount;
                            ledger.CreditAmount = 0;
                        }
                        else
                        {
                            ledger.DebitAmount = 0;
                            ledger.CreditAmount = amountLineItem.Amount;
                        }
                    }

                    // A single save commits the removals, updates and additions together.
                    this.SaveChanges(MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace, so the invalid
                // amount exception reaches the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Removes every row in the current year with the given voucher type and transaction id.
        /// </summary>
        public Boolean DeleteLedger(short voucherTypeId, Guid transactionId)
        {
            Boolean returnResult = false;

            try
            {
                List<AccountLedger> ledgers = this.DataEntity.AccountLedgers.Where(w => w.YearId == this.YearId
                                                                                    && w.VoucherTypeId == voucherTypeId
                                                                                    && w.TransactionId == transactionId)
                                                                                    .ToList();

                // ToList does not return null, so this branch runs whenever the query succeeds,
                // and the result is true even when no rows matched.
                if (ledgers != null)
                {
                    foreach (AccountLedger ledger in ledgers)
                    {
                        this.DataEntity.AccountLedgers.Remove(ledger);
                    }

                    this.SaveChanges(MethodBase.GetCurrentMethod());

                    returnResult = true;
                }

                return returnResult;
            }
            catch (Exception ex)
            {
                // Any failure, including a failed save, is wrapped with the original kept as the
                // inner exception.
                throw new Exception("Failed to delete record", ex);
            }
        }

        /// <summary>
        /// Returns rows for the current business across all years, because no year filter is
        /// applied.
        /// </summary>
        public List<Entities.AccountLedgerCustomEntity> GetAllAccountLedger()
        {
            return this.DataEntity.AccountLedgers.Where(w => w.BusinessId == this.BusinessId).Select(s => new Entities.AccountLedgerCustomEntity
            {
                AccountId = s.AccountId,
                BankName = s.BankName,
                BusinessId = s.BusinessId,
                ChequeDate = s.ChequeDate,
                ChequeNumber = s.ChequeNumber,
                CreatedBy = s.CreatedBy,
                CreatedOn = s.CreatedOn,
                CreditAmount = s.CreditAmount,
                DebitAmount = s.DebitAmount,
                IsEstimateEntry = s.IsEstimateEntry,
                LedgerId = s.LedgerId,
                Narration = s.Narration,
                ParticularAccountId = s.ParticularAccountId,
                ReferenceNumber = s.ReferenceNumber,
                SerialNumber = s.SerialNumber,
                TransactionDate = s.TransactionDate,
                TransactionId = s.TransactionId,
                UpdatedBy = s.UpdatedBy,
                UpdatedOn = s.UpdatedOn,
                VoucherId = s.VoucherId,
                VoucherNumber = s.VoucherNumber,
                VoucherTypeId = s.VoucherTypeId,
                YearId = s.YearId
            }).ToList();
        }

        /// <summary>
        /// Matches on LedgerId alone, with no business or year filter. FirstOrDefault gives null
        /// when no row has the id.
        /// </summary>
        public Entities.AccountLedgerCustomEntity GetLedgerById(Guid ledgerId)
        {
            return this.DataEntity.AccountLedgers.Where(w => w.LedgerId == ledgerId).Select(s => new Entities.AccountLedgerCustomEntity
            {
                AccountId = s.AccountId,
                BankName = s.BankName,
                BusinessId = s.BusinessId,
                ChequeDate = s.ChequeDate,
                ChequeNumber = s.ChequeNumber,
                CreatedBy = s.CreatedBy,
                CreatedOn = s.CreatedOn,
                CreditAmount = s.CreditAmount,
                DebitAmount = s.DebitAmount,
                IsEstimateEntry = s.IsEstimateEntry,
                LedgerId = s.LedgerId,
                Narration = s.Narration,
                ParticularAccountId = s.ParticularAccountId,
                ReferenceNumber = s.ReferenceNumber,
                SerialNumber = s.SerialNumber,
                TransactionDate = s.TransactionDate,
                TransactionId = s.TransactionId,
                UpdatedBy = s.UpdatedBy,
                UpdatedOn = s.UpdatedOn,
                VoucherId = s.VoucherId,
                VoucherNumber = s.VoucherNumber,
                VoucherTypeId = s.VoucherTypeId,
                YearId = s.YearId
            }).FirstOrDefault();
        }
    }
}
