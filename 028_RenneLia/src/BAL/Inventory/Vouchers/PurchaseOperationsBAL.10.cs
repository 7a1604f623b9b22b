using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.BAL.Masters.AccountsMasters;
using RenneLia.Common;
using RenneLia.BAL.SystemBAL;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Vouchers.AccountEntities;

namespace RenneLia.BAL.Inventory.Vouchers
{
    /// <summary>
    /// This class is the Business Layer for the Purchase.
    /// </summary>
    public partial class PurchaseOperationsBAL : VoucherBaseClass
    {
        /// <summary>
        /// Returns one row per tax-classification code for the purchase, or an empty list when it
        /// has no line items; a null code forms its own row.
        /// </summary>
        public List<TaxReconcileHSNCodeEntity> GetTaxReconciliationEntries(Guid purchaseId)
        {
            // ToList runs the query inside this block, before the context is disposed.
            using (var dbContext = this.InitDataEntity())
            {
                // A null intrastate flag is treated like false, so tax is halved into central and
                // state; e.g. 18.00 gives 9.00 and 9.00. Grouping also keys on the purchase id,
                // but the filter leaves only one.
                return DataEntity.PurchaseLineItems.Where(w => w.PurchaseId == purchaseId).
                    Select(s => new
                    {
                        HSNCode = s.ProductBatch.Product.HSNCode,
                        VoucherId = s.PurchaseId,
                        TaxAmount = s.TaxAmount,
                        IGSTTaxAmount = s.Purchase.IsIntrastatePurchase.HasValue && s.Purchase.IsIntrastatePurchase.Value ? s.TaxAmount : 0,
                        CGSTTaxAmount = !s.Purchase.IsIntrastatePurchase.HasValue ||
                            (!s.Purchase.IsIntrastatePurchase.Value) ? s.TaxAmount / 2 : 0,
                        SGSTTaxAmount = !s.Purchase.IsIntrastatePurchase.HasValue ||
                            (!s.Purchase.IsIntrastatePurchase.Value) ? s.TaxAmount / 2 : 0
                    }).GroupBy(g => new { g.HSNCode, g.VoucherId }).Select(s => new TaxReconcileHSNCodeEntity()
                    {
                        HSNCode = s.Key.HSNCode,
                        VoucherId = s.Key.VoucherId,
                        TaxAmount = s.Sum(m => m.TaxAmount),
                        CGSTTaxAmount = s.Sum(m => m.CGSTTaxAmount),
                        IGSTTaxAmount = s.Sum(m => m.IGSTTaxAmount),
                        SGSTTaxAmount = s.Sum(m => m.SGSTTaxAmount),
                    }).ToList();
            }
        }
    }
}
