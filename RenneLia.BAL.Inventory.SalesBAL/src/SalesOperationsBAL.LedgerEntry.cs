/*
 * Rewrites the account ledger rows of one voucher in the current year. Every existing row for that
 * voucher is removed first, then each amount line is written either onto a matching row that was
 * not just removed or onto a fresh row. All work runs inside one InitDataEntity scope. Each row
 * takes its voucher-level fields from the ledger entity and its account, cheque and amount fields
 * from its own line.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.CommonEntities;
using RenneLia.DAL.GistSalesData;
using RenneLia.DAL.GistSalesData.SalesEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using Enums=RenneLia.Enums;

#endregion

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : SalesBaseClass
    {
        #region Private Functions
        private void AddUpdateLedgerEntry(AccountLedgerCustomEntity ledgerEntity)
        {
            try
            {
                using (InitDataEntity())
                {
                    // A null entity leaves the ledger untouched, while an empty LedgerAmount list
                    // only removes the voucher's old rows.
                    if (ledgerEntity != null)
                    {
                        // The rows are copied into a list so they can be removed while iterating
                        // and later compared by reference against each lookup.
                        var oldEntityItems = DataEntity.AccountLedgers.Where(w => w.YearId == YearId && w.VoucherId==ledgerEntity.VoucherId).ToList();

                        foreach (var item in oldEntityItems)
                        {
                            DataEntity.AccountLedgers.Remove(item);
                        }
                        foreach (var amountLineItem in ledgerEntity.LedgerAmount)
                        {
                            // SingleOrDefault throws if more than one row in the year has this
                            // ledger id, and gives null when none does.
                            var salesArraya =
                                DataEntity.AccountLedgers.SingleOrDefault(
                                    w => w.LedgerId == amountLineItem.LedgerId && w.YearId == YearId);
                            // This lookup can return a row that was just removed above, and
                            // writing to it would update a deleted row, so it is dropped and a new
                            // row is built instead.
                            if (salesArraya != null && oldEntityItems.Contains(salesArraya))
                            {
                                salesArraya = null;
                            }
                            if (salesArraya == null)
                            {
                                // New rows get creation stamps and a fresh Guid, so a line whose
                                // old row was removed is stored under a new ledger id.
                                salesArraya = new AccountLedger {BusinessId = BusinessId, CreatedOn = DateTime.Now, CreatedBy = UserId};
                                salesArraya.YearId = YearId;
                                salesArraya.LedgerId = Guid.NewGuid();
                                DataEntity.AccountLedgers.Add(salesArraya);
                            }
                            // Voucher-level fields are copied from ledgerEntity, so every line of
                            // one voucher shares its reference, voucher number, date and type.
                            salesArraya.Narration = amountLineItem.Narration;
                            salesArraya.ReferenceNumber = ledgerEntity.ReferenceNumber;
                            salesArraya.VoucherNumber = ledgerEntity.VoucherNumber;
                            salesArraya.TransactionDate = ledgerEntity.TransactionDate;
                            salesArraya.VoucherTypeId = ledgerEntity.VoucherTypeId;
                            salesArraya.VoucherId = ledgerEntity.VoucherId;
                            salesArraya.TransactionId = amountLineItem.TransactionId;
                            salesArraya.AccountId = amountLineItem.AccountId;
                            
                            salesArraya.ParticularAccountId = amountLineItem.ParticularAccountId;
                            salesArraya.SerialNumber = amountLineItem.SerialNumber;
                            salesArraya.BankName = amountLineItem.BankName;
                            salesArraya.ChequeDate = amountLineItem.ChequeDate;
                            salesArraya.ChequeNumber = amountLineItem.ChequeNumber;
                            salesArraya.UpdatedOn = DateTime.Now;
                            salesArraya.UpdatedBy = UserId;
                            // Only one side holds the amount: a Debit line of 500 gives
                            // DebitAmount 500 and CreditAmount 0, and any other AmountType puts
                            // the 500 in CreditAmount.
                            if(amountLineItem.AmountType==Enums.AmountTypeEnum.Debit)
                            {
                                salesArraya.DebitAmount = amountLineItem.Amount;
                                salesArraya.CreditAmount = 0;
                            }else
                            {
                                salesArraya.DebitAmount = 0;
                                salesArraya.CreditAmount = amountLineItem.Amount;

                            }
                        }
                    }
                    
                }

            }
            catch (Exception)
            {

                // The exception reaches the caller unchanged, with its stack trace kept.
                throw;
            }
        }
        #endregion
    }
}
