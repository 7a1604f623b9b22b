/*
 * Loads the expense lines recorded against one purchase transaction of a given voucher type,
 * together with each line's account name and account group data, as a list ordered by serial
 * number and then by creation time.
 */
#region USING DIRECTIVES
using RenneLia.BusinessLayer;
using RenneLia.DAL.VoucherData;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
#endregion

namespace RenneLia.BAL.Inventory.Vouchers
{
    public partial class PurchaseOperationsBAL : VoucherBaseClass
    {
        #region GetPurchaseExpences
        public List<PurchaseSalesExpenceEntity> GetPurchaseExpences(Int16 voucherTypeId, Guid transactionId)
        {
            // ToList runs inside this block, so the rows are read before the object returned by
            // InitDataEntity is disposed.
            using (base.InitDataEntity())
            {
                // A row is returned only if both its voucher type and its transaction id match.
                Expression<Func<PurchaseSalesExpence, Boolean>> condition = w => w.VoucherTypeId == voucherTypeId && w.TransactionId == transactionId;
                // VoucherTypeId comes from the argument, which equals each row's value because of
                // the filter. Rows sharing a serial number are ordered by CreatedOn, so serials 2,
                // 1, 1 come out as 1 (older), 1 (newer), 2.
                return DataEntity.PurchaseSalesExpences.Where(condition).Select(s => new PurchaseSalesExpenceEntity
                {
                    AccountId = s.AccountId,
                    AccountName = s.Account.AccountName,
                    Amount = s.Amount,
                    Id = s.Id,
                    IsLess = s.LessAmount,
                    TransactionId = s.TransactionId,
                    SystemDefinedGroupTypeId = s.Account.AccountGroup.SystemDefinedId,
                    GroupId = s.Account.GroupId,
                    VoucherTypeId = voucherTypeId,
                    FormulaType = s.FormulaType,
                    IsPercentage = s.IsPercentage,
                    Percentage = s.Percentage,
                    IsTaxable = s.IsTaxable,
                    SerialNumber = s.SerialNumber,
                    TaxPercentage = s.TaxPercentage,
                    TaxAmount = s.TaxAmount,
                    CreatedOn= s.CreatedOn
                }).OrderBy(o => o.SerialNumber).ThenBy(o=>o.CreatedOn).ToList();
            }
        }
        #endregion GetPurchaseExpences
    }
}
