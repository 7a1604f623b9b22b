using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : BusinessLayer.SalesBaseClass
    {

        public List<Vouchers.InventoryEntities.TaxReconcileHSNCodeEntity> GetTaxReconciliationEntries(Guid salesId)
        {
            // ToList runs the query inside this block, before the data context is disposed.
            using (InitDataEntity())
            {
                // When IsIntrastateSales is true, the whole tax goes to IGSTTaxAmount. When it is
                // false or null, the tax is halved into CGST and SGST, e.g. 100 gives 50 and 50.
                // The split is made per line, before grouping, so the sums stay consistent.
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
    }
}
