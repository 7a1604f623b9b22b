/*
 * Tax reconciliation reads and updates for sales, plus a check for duplicate invoice numbers, each
 * limited to the current BusinessId and, for the list and duplicate queries, the current YearId.
 * Every method opens its own data context with InitDataEntity in a using block and finishes its
 * query or save before that context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : BusinessLayer.SalesBaseClass
    {

        /// <summary>
        /// Adds up tax per HSN code for one sale, so a sale with several HSN codes gives one row
        /// per code.
        /// </summary>
        public List<Vouchers.InventoryEntities.TaxReconcileHSNCodeEntity> GetTaxReconciliationEntries(Guid salesId)
        {
            using (InitDataEntity())
            {
                // The tax split is worked out per line before grouping, so group totals are sums
                // of the split parts. For example, lines taxed 10 and 8 with the intrastate flag
                // false or null give TaxAmount 18, CGST 9, SGST 9 and IGST 0; with the flag true,
                // IGST gets 18 instead.
                return DataEntity.SalesLineItems.Where(w => w.SalesId == salesId).Select(s => new
                {
                    s.ProductBatch.Product.HSNCode,
                    VoucherId = s.SalesId,
                    s.TaxAmount,
                    IGSTTaxAmount = s.Sale.IsIntrastateSales.HasValue && s.Sale.IsIntrastateSales.Value ? s.TaxAmount : 0,
                    CGSTTaxAmount = !s.Sale.IsIntrastateSales.HasValue || !s.Sale.IsIntrastateSales.Value ? (s.TaxAmount / 2) : 0,
                    SGSTTaxAmount = !s.Sale.IsIntrastateSales.HasValue || !s.Sale.IsIntrastateSales.Value ? (s.TaxAmount / 2) : 0
                })
                .GroupBy(g => new { g.HSNCode, g.VoucherId })
                .Select(s => new Vouchers.InventoryEntities.TaxReconcileHSNCodeEntity
                {
                    HSNCode = s.Key.HSNCode,
                    VoucherId = s.Key.VoucherId,
                    TaxAmount = s.Sum(m => m.TaxAmount),
                    CGSTTaxAmount = s.Sum(m => m.CGSTTaxAmount),
                    IGSTTaxAmount = s.Sum(m => m.IGSTTaxAmount),
                    SGSTTaxAmount = s.Sum(m => m.SGSTTaxAmount)
                }).ToList();
            }
        }

        /// <summary>
        /// Rows never reconciled (null) are always included; otherwise only rows whose flag equals
        /// the argument.
        /// </summary>
        public List<Vouchers.InventoryEntities.TaxReconcileEntity> GetTaxReconciliationEntries(bool? showReconciledOnly)
        {
            using (InitDataEntity())
            {
                // A null IsReconcile is reported as false, and UserId comes from this layer's
                // current user rather than from the row.
                return DataEntity.Sales
                    .Where(w => w.BusinessId == BusinessId
                    && w.YearId == YearId
                    && (w.IsReconcile == null || w.IsReconcile == showReconciledOnly))
                    .Select(s => new Vouchers.InventoryEntities.TaxReconcileEntity()
                    {
                        AccountName = s.Account.AccountName,
                        IsReconcile = s.IsReconcile == null ? false : s.IsReconcile,
                        BillAmount = s.GrandTotal,
                        BusinessId = s.BusinessId,
                        InvoiceDate = s.InvoiceDate,
                        InvoiceNumber = s.InvoiceNumber,
                        ParentVoucherTypeId = s.VoucherType.ParentVoucherTypeId,
                        UserId = UserId,
                        VoucherId = s.SalesId,
                        VoucherName = s.VoucherType.VoucherTypeName,
                        TaxAmount = s.TaxAmount,
                        ReconcileDate = s.ReconcileDate,
                        IGSTTaxAmount = s.IGSTTotal.HasValue ? s.IGSTTotal.Value : s.IsIntrastateSales == true ? s.TaxAmount ?? 0 : 0,
                        CGSTTaxAmount = s.CGSTTotal.HasValue ? s.CGSTTotal.Value : s.IsIntrastateSales == true ? 0 : (s.TaxAmount ?? 0) / 2,
                        SGSTTaxAmount = s.SGSTTotal.HasValue ? s.SGSTTotal.Value : s.IsIntrastateSales == true ? 0 : (s.TaxAmount ?? 0) / 2,
                        StateName = (s.SalesAccountAddress != null && s.SalesAccountAddress.State != null ? s.SalesAccountAddress.State.StateName : string.Empty),
                        YearId = s.YearId
                    })
                    .OrderBy(o => o.InvoiceDate)
                    .ToList();
            }
        }

        /// <summary>
        /// Sets the reconcile flag and date of a sale of this business; false when it is not found.
        /// </summary>
        public bool UpdateTaxReconcile(Guid salesId, bool isReconcile, DateTime reconcileDate)
        {
            using (InitDataEntity())
            {
                // Matching on BusinessId as well means a sale id from another business returns
                // false; SingleOrDefault throws if more than one row matches.
                var sale = DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.SalesId == salesId).SingleOrDefault();
                if (sale != null)
                {
                    sale.IsReconcile = isReconcile;
                    sale.ReconcileDate = reconcileDate;
                    // The save runs inside the using block because the context is disposed when it
                    // closes.
                    SaveChanges(MethodBase.GetCurrentMethod());
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// True when another sale of this business and year has the same invoice number; an empty
        /// number is never a duplicate.
        /// </summary>
        public bool IsDuplicate(Guid salesId, string invoiceNumber)
        {
            if (string.IsNullOrEmpty(invoiceNumber))
            {
                return false;
            }

            using (InitDataEntity())
            {
                // The sale's own id is excluded so that re-saving an existing sale does not match
                // itself, and the same number in a different year or business is not a duplicate.
                return DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.SalesId != salesId && w.InvoiceNumber == invoiceNumber).Any();
            }
        }
    }
}
