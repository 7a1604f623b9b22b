/*
 * Recomputes the opening-stock value of each active product for the current business and year from
 * its batch openings, and posts it to the account ledger. A first pass trims duplicates. It
 * removes surplus batches that share one batch number and have no non-opening movements, plus
 * surplus opening ledger rows, and records the removed amounts per product. A second pass deducts
 * those amounts from each product's summed opening and hands the result to
 * AddUpdateProductOpeningBalanceToAccountLedger. Everything is saved in one call at the end,
 * inside the data-entity scope.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.Master.InventoryMasterEntities;
using System.Diagnostics.CodeAnalysis;
using RenneLia.Enums;

#endregion
namespace RenneLia.BAL.Master.ProductBAL
{
    public partial class ProductOperationsBAL
    {
        public void ReUpdateOpeningBalance()
        {
            // DataEntity is used only inside this scope; the removals and ledger updates are all
            // tracked on it until the final save.
            using (InitDataEntity())
            {
                // The inner joins mean only batches with an opening row for YearId count, so a
                // product with no such row is absent from the list.
                var pBatch = (from p in DataEntity.Products
                             where p.BusinessId == BusinessId && p.IsActive
                             join b in DataEntity.ProductBatches on p.ProductId equals b.ProductId
                             join y in DataEntity.ProductBatchOpenings.Where(w => w.YearId == YearId) on b.BatchId equals y.BatchId
                             select new
                             {
                                 y.OpeningDate,
                                 OpeningValue = y.Amount,
                                 p.ProductId,
                                 p.ProductName
                             } into g
                             group g by new { g.ProductId, g.ProductName } into s
                             select new
                             {
                                 // Per product, amounts are summed and the latest date kept:
                                 // openings of 100 and 50 give Opening 150 with the later of the
                                 // two dates.
                                 s.Key.ProductId,
                                 s.Key.ProductName,
                                 OpeningDate = s.Max(x => x.OpeningDate),
                                 Opening = s.Sum(m => m.OpeningValue),
                             }).ToList();
                if (pBatch != null)
                {
                    // The Opening Stock account is where each product's opening ledger rows live,
                    // looked up below by product id.
                    var accountId = DataEntity.Accounts.FirstOrDefault(w => w.SystemDefinedId == (int)SystemDefinedAccounts.OpeningStockAC && w.BusinessId == BusinessId).AccountId;
                    var productId = string.Empty;
                    decimal totalOpening = 0;
                    // Keyed by product id as a string, this accumulates the amounts of removed
                    // batches. The list was materialised before any removal, so the second pass
                    // must deduct them itself.
                    var removedOpening = new Dictionary<string, decimal>();
                    //ProductId,ProtductName,OpeningDate,Opening
                    foreach (var item in pBatch)
                    {
                        // The string form is what the account ledger stores in ReferenceNumber.
                        productId = Convert.ToString(item.ProductId);
                        var batches = DataEntity.ProductBatches.Where(w => w.ProductId == item.ProductId).ToList();
                        #region To Remove unwanted BatchOpenings during Business Import

                        if (batches != null && batches.Count > 1)
                        {
                            var len = batches.GroupBy(g => g.BatchNumber).Count();
                            // Trimming only applies when every batch of the product carries the
                            // same batch number.
                            if (len == 1)
                            {
                                var openings = DataEntity.ProductBatchOpenings.Where(w => w.YearId == YearId && w.ProductBatch.ProductId == item.ProductId && w.ProductBatch.BatchNumber == batches.FirstOrDefault().BatchNumber);
                                if (openings.Count() > 1)
                                {
                                    var count1 = 0;
                                    foreach (ProductBatchOpening btch in openings)
                                    {
                                        // A batch counts as unused when its only ledger entries
                                        // this year are opening-balance vouchers.
                                        if (!DataEntity.ProductLedgers.Where(w => w.YearId == YearId && w.BatchId == btch.BatchId && w.VoucherTypeId != (int)VoucherTypes.OpeningBalance).Any())
                                        {
                                            count1++;
                                            var duplicateBatch = DataEntity.ProductBatches.Where(w => w.BatchId == btch.BatchId).SingleOrDefault();
                                            if (duplicateBatch != null)
                                            {
                                                DataEntity.ProductBatches.Remove(duplicateBatch);
                                                // Three unused openings of 100 each lead to two
                                                // removals, so 200 is recorded here and the
                                                // product's opening later becomes 300 - 200 = 100.
                                                removedOpening[productId] = (removedOpening.ContainsKey(productId) ? removedOpening[productId] : 0) + btch.Amount;
                                            }
                                            // Ends the scan once every opening in the set but one has
                                            // been counted as unused, so the loop never removes more
                                            // than openings.Count() - 1 batches.
                                            if (count1 >= openings.Count() - 1) break;
                                        }
                                    }
                                }
                            }
                        }

                        #endregion
                        // More than one opening-balance row for the product in this account and
                        // year is a duplicate.
                        var acId = DataEntity.AccountLedgers.Where(w => w.AccountId == accountId && w.YearId == YearId && w.ReferenceNumber == productId && w.VoucherTypeId == (int)VoucherTypes.OpeningBalance).ToList();
                        if (acId != null && acId.Count > 1)
                        {
                            var ind = 0;
                            foreach (var accountLedger in acId)
                            {
                                // The first row in query order is kept and every later one is
                                // removed.
                                if (ind > 0)
                                {
                                    DataEntity.AccountLedgers.Remove(accountLedger);
                                }
                                ind++;
                            }
                        }

                        


                    }

                    var openingStockAC = DataEntity.Accounts.Where(w => w.SystemDefinedId == (int)SystemDefinedAccounts.OpeningStockAC && w.BusinessId == BusinessId).FirstOrDefault().AccountId;
                    foreach(var item in pBatch)
                    {
                        // Subtracts the amounts of batches removed above from the opening summed
                        // before removal.
                        var opening = item.Opening - (removedOpening.ContainsKey(Convert.ToString(item.ProductId)) ? removedOpening[Convert.ToString(item.ProductId)] : 0);
                        totalOpening += opening;
                        // A product whose openings all lack a date gets no ledger update, though
                        // its amount still counts in the total.
                        if (item.OpeningDate.HasValue)
                        {
                            AddUpdateProductOpeningBalanceToAccountLedger(DataEntity, item.ProductId, item.ProductName, opening, item.OpeningDate.Value, openingStockAC);
                        }
                    }
                    
                    // One save commits the batch removals, ledger-row removals and opening
                    // postings together.
                    SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());
                }
            }
        }


    }
}
