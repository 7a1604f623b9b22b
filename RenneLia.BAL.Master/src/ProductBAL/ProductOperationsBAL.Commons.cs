/*
 * Posts a product's opening balance to the account ledger as a single debit entry and writes each
 * line of a ledger entity into AccountLedger rows, updating a matching row instead of adding a
 * second one. The opening-balance method builds the entity and hands it to the shared upsert
 * method. That method queues inserts and edits on the given context and does not save, so the
 * caller must save the context to persist them. BusinessId, UserId and YearId come from the base
 * class and stamp every row.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using RenneLia.BusinessEntities;
using RenneLia.CommonEntities;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.Enums;
using RenneLia.BusinessLayer;


namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL : InvMasterBaseClass
    {
        /// <summary>
        /// Used as the leading word of the narration, giving for a product named Widget the text
        /// "Opening of Widget".
        /// </summary>
        private const string OpeningNarration = "Opening";
        /// <summary>
        /// Wraps the opening amount in one ledger entity whose only line debits openingAccountId,
        /// then sends it to AddUpdateAccountLedger on the same context.
        /// </summary>
        private void AddUpdateProductOpeningBalanceToAccountLedger(GistDBInvmasterEntities dataEntity, Guid productId, string productName, decimal openingAmount, DateTime openingDate, Guid openingAccountId)
        {
            // The product id, as a string, is both reference and voucher number; the upsert
            // matches on that reference, so posting the same product again edits its row.
            var ledgerEntity = new AccountLedgerCustomEntity()
            {
                BusinessId = BusinessId,
                CreatedBy = UserId,
                CreatedOn = DateTime.Now,
                Narration = string.Format("{0} of {1}",OpeningNarration,productName),
                ReferenceNumber = Convert.ToString(productId, CultureInfo.CurrentCulture),
                VoucherNumber = Convert.ToString(productId, CultureInfo.CurrentCulture),
                TransactionDate = openingDate,
                TransactionId = productId,
                VoucherTypeId = (short)VoucherTypeEnum.Product,
                YearId = YearId,
                LedgerAmount = new List<AccountLedgerAmountCustomEntity>()
            };

            // The account and the particular account are both the opening account, so the entry
            // has no offsetting account.
            var amountLineItem = new AccountLedgerAmountCustomEntity()
            {
                AccountId = openingAccountId,
                ParticularAccountId = openingAccountId,
                Amount = openingAmount,
                AmountType = AmountTypeEnum.DR,
                Narration = ledgerEntity.Narration,
                TransactionId = productId,
            };

            ledgerEntity.IsOpeningBalance = true;
            ledgerEntity.LedgerAmount.Add(amountLineItem);

            AddUpdateAccountLedger(ledgerEntity,dataEntity);
        }
        /// <summary>
        /// For each amount line, finds an AccountLedger row by account, current year, reference
        /// number and the Product voucher type, creates one if none is found, and copies the
        /// entity's values onto it. A null entity does nothing.
        /// </summary>
        private void AddUpdateAccountLedger(AccountLedgerCustomEntity ledgerEntity, GistDBInvmasterEntities dataEntity)
        {
            try
            {
                if (ledgerEntity != null)
                {
                    foreach (AccountLedgerAmountCustomEntity amountLineItem in ledgerEntity.LedgerAmount)
                    {
                        // The lookup always filters on the Product voucher type, whatever
                        // VoucherTypeId the entity carries. Example: opening 500 posts debit 500;
                        // posting 750 later for the same account, year and product finds that row
                        // and sets it to 750 rather than adding a second row.
                        var accountLedger =
                            DataEntity.AccountLedgers.Where(
                                w =>
                                w.AccountId == amountLineItem.AccountId && w.YearId == YearId &&
                                w.ReferenceNumber == ledgerEntity.ReferenceNumber &&
                                w.VoucherTypeId == (int) VoucherTypeEnum.Product).FirstOrDefault();
                        // A new row gets a fresh LedgerId and creation stamps only here; existing
                        // rows keep theirs.
                        if (accountLedger == null)
                        {
                            accountLedger = new AccountLedger()
                                {
                                    BusinessId = BusinessId,
                                    CreatedOn = DateTime.Now,
                                    CreatedBy = UserId,
                                    YearId = YearId,
                                    LedgerId = Guid.NewGuid(),
                                };
                            dataEntity.AccountLedgers.Add(accountLedger);
                        }
                        // Every field below is overwritten on both new and existing rows, so empty
                        // values on the line item replace stored ones.
                        accountLedger.Narration = amountLineItem.Narration;
                        accountLedger.ReferenceNumber = ledgerEntity.ReferenceNumber;
                        accountLedger.VoucherNumber = ledgerEntity.VoucherNumber;
                        accountLedger.TransactionDate = ledgerEntity.TransactionDate;
                        accountLedger.VoucherTypeId = ledgerEntity.VoucherTypeId;
                        accountLedger.VoucherId = ledgerEntity.VoucherId;
                        accountLedger.TransactionId = ledgerEntity.TransactionId;
                        accountLedger.AccountId = amountLineItem.AccountId;
                        accountLedger.ParticularAccountId = amountLineItem.ParticularAccountId;
                        accountLedger.SerialNumber = amountLineItem.SerialNumber;
                        accountLedger.BankName = amountLineItem.BankName;
                        accountLedger.ChequeDate = amountLineItem.ChequeDate;
                        accountLedger.ChequeNumber = amountLineItem.ChequeNumber;
                        accountLedger.UpdatedOn = DateTime.Now;
                        accountLedger.UpdatedBy = UserId;
                        // Only one side holds the amount: DR sets the debit and zeroes the credit,
                        // and any other type does the reverse.
                        if (amountLineItem.AmountType == AmountTypeEnum.DR)
                        {
                            accountLedger.DebitAmount = amountLineItem.Amount;
                            accountLedger.CreditAmount = 0;
                        }
                        else
                        {
                            accountLedger.DebitAmount = 0;
                            accountLedger.CreditAmount = amountLineItem.Amount;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
