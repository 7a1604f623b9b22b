/*
 * Lists in-stock products with no recent sales for the current BusinessId and YearId. Per-batch
 * stock totals come from the product ledger, then each batch's latest sale and purchase invoice
 * dates are found, left-joined onto the batches and rolled up per product.
 */
using FastMapper;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.Enums;
using RenneLia.Master.Account.Entities;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.ReportEntity;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace RenneLia.BAL.Reports
{
    public partial class DashboardReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Returns products, largest quantity first, whose stock summed over batches is positive
        /// and whose latest sale over batches is before the cutoff.
        /// </summary>
        public List<DashboardNotSellingProductsEntity> ListNotSellingProducts()
        {
            // The scope created here is disposed at the end of the block, so every query on
            // DataEntity is materialized with ToList inside it.
            using (InitDataEntity())
            {
                DateTime currentDate = DateTime.Now;
                // Cutoff three months back: a product whose last sale falls on or after it counts
                // as still selling.
                var monthNotSold = currentDate.AddMonths(-3);
                // Only the current year's ledger rows count, and several rows for one batch are
                // summed into a single inward and outward total.
                var productBatches = DataEntity.ProductBatches.Join(DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.ProductOption.AllowSales && w.IsActive),
                    b => b.ProductId, p => p.ProductId, (b, p) => new { b, p }).Join(DataEntity.ProductLedgers.Where(w => w.YearId == YearId),
                    h => h.b.BatchId, pled => pled.BatchId, (h, pled) => new
                    {
                        h.b.BatchId,
                        h.p.ProductName,
                        h.p.ProductId,
                        pled.InwardQuantity,
                        pled.OutwardQuantity
                    }).GroupBy(g => new { g.BatchId, g.ProductName, g.ProductId }).Select(s => new { s.Key.BatchId, s.Key.ProductName, s.Key.ProductId, InwardQuantity = s.Sum(m => m.InwardQuantity), OutwardQuantity = s.Sum(m => m.OutwardQuantity) }).ToList();

                // Latest sales invoice date per batch; batches never sold have no entry.
                var salesBatches = productBatches.Join(DataEntity.SalesLineItems, bt => bt.BatchId, sl => sl.BatchId, (bt, sl) => new { sl.BatchId, sl.Sale.InvoiceDate }).GroupBy(g => new { g.BatchId }).Select(s => new { s.Key.BatchId, InvoiceDate = s.Max(m => m.InvoiceDate) }).ToList();
                var peruorderBatches = productBatches.Join(DataEntity.PurchaseLineItems, bt => bt.BatchId, pl => pl.BatchId, (bt, pl) => new { pl.BatchId, pl.Purchase.InvoiceDate }).GroupBy(g => new { g.BatchId }).Select(s => new { s.Key.BatchId, InvoiceDate = s.Max(m => m.InvoiceDate) }).ToList();

                // The left joins keep batches with no sale or purchase. A missing sale becomes
                // DateTime.Now, so a product with any never-sold batch gets a current
                // LastSalesDate and is dropped. Example: batches of 10 in/4 out sold five months
                // ago and 3 in/3 out sold four months ago give Quantity 6 and a LastSalesDate four
                // months back, so the product is listed.
                var query = productBatches.GroupJoin(salesBatches, a => a.BatchId, sl => sl.BatchId, (a, sbatch) => new { a, sbatch })
                    .SelectMany(a => a.sbatch.DefaultIfEmpty(), (a, slFinal) => new { a, slFinal })
                    .GroupJoin(peruorderBatches, a => a.a.a.BatchId, pl => pl.BatchId, (a, pbatch) => new { a, pbatch })
                    .SelectMany(a => a.pbatch.DefaultIfEmpty(), (a, puItemFinal) => new { a, puItemFinal })
                    .Select(a => new { a.a.a.a.a.ProductName, a.a.a.a.a.ProductId, a.a.a.a.a.InwardQuantity, a.a.a.a.a.OutwardQuantity, SalesDate = a.a.a.slFinal == null ? DateTime.Now : a.a.a.slFinal.InvoiceDate, PurDate = a.puItemFinal == null ? DateTime.MinValue : a.puItemFinal.InvoiceDate })
                    .GroupBy(g => new { g.ProductName, g.ProductId })
                    .Select(s => new DashboardNotSellingProductsEntity
                    {
                        ProductId = s.Key.ProductId,
                        ProductName = s.Key.ProductName,
                        Quantity = s.Sum(m => m.InwardQuantity - m.OutwardQuantity),
                        LastPurchaseDate = s.Max(b => b.PurDate),
                        LastSalesDate = s.Max(b => b.SalesDate)
                    }).Where(w => w.Quantity > 0 && (w.LastSalesDate == null || w.LastSalesDate < monthNotSold)).OrderByDescending(d => d.Quantity).ToList();
                return query;
            }
        }
    }
}
