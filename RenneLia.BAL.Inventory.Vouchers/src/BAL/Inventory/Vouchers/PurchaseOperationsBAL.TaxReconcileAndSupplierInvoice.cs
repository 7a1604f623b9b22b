/*
 * Reads and updates tax reconciliation data for the current business's purchases. For one
 * purchase, line-item tax is totalled per HSN code. The purchase listing reads stored IGST, CGST
 * and SGST totals and, when they are absent, splits the tax amount by the IsIntrastatePurchase
 * flag. A purchase is marked reconciled by setting its flag and date, and it can be looked up by
 * supplier and invoice number. Each method opens its own scope with InitDataEntity and queries
 * through DataEntity inside that scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RenneLia.BusinessLayer;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.BAL.Masters.AccountMastersBAL;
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
        public List<TaxReconcileHSNCodeEntity> GetTaxReconciliationEntries(Guid purchaseId)
        {
            using (var dbContext = this.InitDataEntity())
            {
                // Each line's tax is split before grouping. A true IsIntrastatePurchase puts all
                // of it in IGST, while false or null halves it into CGST and SGST. For example,
                // two lines with the same HSN code and tax of 10 and 8 on an unflagged purchase
                // give TaxAmount 18, CGST 9, SGST 9 and IGST 0. Only one purchase is queried, so
                // grouping by voucher id as well still yields one row per HSN code.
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

        /// <summary>
        /// Purchases never reconciled (null) always appear, shown as false; others only when their
        /// flag equals showReconciledOnly. Sorted by invoice date.
        /// </summary>
        public List<TaxReconcileEntity> GetTaxReconciliationEntries(bool? showReconciledOnly)
        {
            using (InitDataEntity())
            {
                // A stored GST total is used when present. Otherwise the split is derived from
                // TaxAmount, with a null tax counted as 0, so a purchase with no stored totals,
                // tax 100 and a false flag gives CGST 50, SGST 50 and IGST 0. UserId comes from
                // this instance, not from the row. StateName is empty when the address or its
                // state is missing.
                return DataEntity.Purchases.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && (w.IsReconcile == null || w.IsReconcile == showReconciledOnly)).Select(s => new TaxReconcileEntity()
                {
                    AccountName = s.Account.AccountName,
                    IsReconcile = s.IsReconcile == null ? false : s.IsReconcile,
                    YearId = s.YearId,
                    BillAmount = s.GrandTotal,
                    BusinessId = s.BusinessId,
                    InvoiceDate = s.InvoiceDate,
                    InvoiceNumber = s.InvoiceNumber,
                    ParentVoucherTypeId = s.VoucherType.ParentVoucherTypeId,
                    UserId = UserId,
                    VoucherId = s.PurchaseId,
                    VoucherName = s.VoucherType.VoucherTypeName,
                    TaxAmount = s.TaxAmount,
                    ReconcileDate = s.ReconcileDate,
                    IGSTTaxAmount = s.IGSTTotal != null ? s.IGSTTotal.Value : s.IsIntrastatePurchase == true ? s.TaxAmount ?? 0 : 0,
                    CGSTTaxAmount = s.CGSTTotal != null ? s.CGSTTotal.Value : s.IsIntrastatePurchase == true ? 0 : (s.TaxAmount ?? 0) / 2,
                    SGSTTaxAmount = s.SGSTTotal != null ? s.SGSTTotal.Value : s.IsIntrastatePurchase == true ? 0 : (s.TaxAmount ?? 0) / 2,
                    StateName = s.PurchaseAccountAddress != null && s.PurchaseAccountAddress.State != null ? s.PurchaseAccountAddress.State.StateName : "",
                }).OrderBy(o => o.InvoiceDate).ToList();
            }
        }

        /// <summary>
        /// Sets the reconcile flag and date of a purchase of this business; false, and nothing
        /// saved, when it is not found.
        /// </summary>
        public bool UpdateTaxReconcile(Guid purchaseId, bool isReconcile, DateTime reconcileDate)
        {
            using (InitDataEntity())
            {
                // The lookup is scoped to the business but not to the year. SingleOrDefault throws
                // if more than one purchase matches the id.
                var purchase = DataEntity.Purchases.Where(w => w.BusinessId == BusinessId && w.PurchaseId == purchaseId).SingleOrDefault();
                if (purchase != null)
                {
                    purchase.IsReconcile = isReconcile;
                    purchase.ReconcileDate = reconcileDate;
                    // The save runs before true is returned, so if it throws, the method does not
                    // report success.
                    SaveChanges(MethodBase.GetCurrentMethod());
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The latest purchase of this business from the supplier with the supplier's invoice
        /// number, in any year; null when there is none.
        /// </summary>
        public PurchaseEntity GetPurchaseByBuyerInvoiceNumber(Guid supplierId, string invoiceNumber)
        {
            using (InitDataEntity())
            {
                var purchase = DataEntity.Purchases.Where(w => w.BusinessId == BusinessId && w.SupplierId == supplierId && w.InvoiceNumber == invoiceNumber).OrderByDescending(o => o.InvoiceDate).FirstOrDefault();
                // The purchase is mapped to PurchaseEntity inside the using block, while the scope
                // opened by InitDataEntity is still active.
                return purchase == null ? null : FastMapper.TypeAdapter.Adapt<Purchase, PurchaseEntity>(purchase);
            }
        }
    }
}
