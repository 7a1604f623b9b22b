/*
 * Finds the newest purchase line for one product from one supplier in the current business and
 * returns it as a PurchaseHistoryLineItemEntity, or null when no such line exists. The
 * two-argument overload passes unit conversion off to the three-argument one. The flag swaps the
 * rate and quantity fields for their bulk versions. The query and the copy into the entity both
 * run inside the scope opened by InitDataEntity.
 */
using System;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.DAL.VoucherData;
using RenneLia.Enums;
using RenneLia.CommonEntities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Master.Account.Entities;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Common;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.Common.DeleteOperations;

namespace RenneLia.BAL.Inventory.Vouchers
{
    public partial class PurchaseOperationsBAL : VoucherBaseClass
    {
        /// <summary>
        /// Uses the per-unit rate and quantity fields, not the bulk ones.
        /// </summary>
        public PurchaseHistoryLineItemEntity GetLastProductPurchase(Guid supplierId, Guid productId)
        {
             return GetLastProductPurchase(supplierId, productId, false);
        }
        /// <summary>
        /// When unitCoversion is true, PurchaseRate, Quantity and SalesRate are filled from
        /// BulkPurchaseRate, BulkQuantity and BulkSalesRate. Every other field is read the same way
        /// in both cases.
        /// </summary>
        public PurchaseHistoryLineItemEntity GetLastProductPurchase(Guid supplierId, Guid productId, bool unitCoversion)
        {
            // DataEntity is only used inside this block, so the query has to run and its result
            // has to be copied out before the block ends.
            using (InitDataEntity())
            {
                // Stays null when nothing matches, and that null is what the caller gets back.
                PurchaseHistoryLineItemEntity purchaseline=null;
                // Line items are joined to purchases that are already filtered by BusinessId and
                // supplierId, so lines from other businesses or suppliers never appear. The
                // product is matched through the line's ProductBatch, so a line for any batch of
                // the product qualifies. Results are sorted by InvoiceDate, newest first, with no
                // second sort key for lines that share a date.
                var purchases = from purchaseLineItem in DataEntity.PurchaseLineItems
                                where purchaseLineItem.ProductBatch.ProductId == productId
                                join p in DataEntity.Purchases.Where(w=>w.BusinessId == BusinessId && w.SupplierId == supplierId )
                                on purchaseLineItem.PurchaseId equals p.PurchaseId
                                orderby p.InvoiceDate descending
                                select new
                                {
                                    // Batch number, colour, size and dates come from ProductBatch,
                                    // and the product name comes from its Product. Prices,
                                    // discounts, tax and amounts come from the line item itself.
                                    ActualCostPerQty = purchaseLineItem.ActualCostPerQty,
                                    Amount = purchaseLineItem.Amount,
                                    BatchId = purchaseLineItem.BatchId,
                                    BatchNumber = purchaseLineItem.ProductBatch.BatchNumber,
                                    ColorId = purchaseLineItem.ProductBatch.ColorId,
                                    Deal = purchaseLineItem.Deal,
                                    Discount1 = purchaseLineItem.Discount1,
                                    Discount2 = purchaseLineItem.Discount2,
                                    Discount3 = purchaseLineItem.Discount3,
                                    ExpDate = purchaseLineItem.ProductBatch.ExpDate,
                                    GodownId = purchaseLineItem.GodownId,
                                    MfgDate = purchaseLineItem.ProductBatch.MfgDate,
                                    MRP = purchaseLineItem.MRP,
                                    ProductId = purchaseLineItem.ProductBatch.ProductId,
                                    ProductName = purchaseLineItem.ProductBatch.Product.ProductName,
                                    PurchaseId = purchaseLineItem.PurchaseId,
                                    PurchaseRate = unitCoversion ? purchaseLineItem.BulkPurchaseRate:purchaseLineItem.PurchaseRate,
                                    Quantity = unitCoversion ? purchaseLineItem.BulkQuantity : purchaseLineItem.Quantity,
                                    PurLineItemId = purchaseLineItem.PurLineItemId,
                                    Rack = purchaseLineItem.Rack,
                                    SalesRate = unitCoversion ? purchaseLineItem.BulkSalesRate : purchaseLineItem.SalesRate,
                                    Tax = purchaseLineItem.Tax,
                                    SizeId = purchaseLineItem.ProductBatch.SizeId,
                                    TotalAmount = purchaseLineItem.TotalAmount,
                                    UnitId = purchaseLineItem.UnitId
                                };
                // Take(1) followed by FirstOrDefault gives the first row in newest-invoice order,
                // or null if there are no rows. For example, if the product was bought on two
                // invoice dates, the line from the later date is returned.
                var purchase = purchases.Take(1).FirstOrDefault();
                if (purchase != null)
                    {
                        // The anonymous projection type cannot leave this method, so each field is
                        // copied into the entity that the method returns.
                        purchaseline = new PurchaseHistoryLineItemEntity();
                        purchaseline.ActualCostPerQty = purchase.ActualCostPerQty;
                        purchaseline.Amount = purchase.Amount;
                        purchaseline.BatchId = purchase.BatchId;
                        purchaseline.BatchNumber = purchase.BatchNumber;
                        purchaseline.ColorId = purchase.ColorId;
                        purchaseline.Deal = purchase.Deal;
                        purchaseline.Discount1 = purchase.Discount1;
                        purchaseline.Discount2 = purchase.Discount2;
                        purchaseline.Discount3 = purchase.Discount3;
                        purchaseline.ExpDate = purchase.ExpDate;
                        purchaseline.GodownId = purchase.GodownId;
                        purchaseline.MfgDate = purchase.MfgDate;
                        purchaseline.MRP = purchase.MRP;
                        purchaseline.ProductId = purchase.ProductId;
                        purchaseline.ProductName = purchase.ProductName;
                        purchaseline.PurchaseId = purchase.PurchaseId;
                        purchaseline.PurchaseRate = purchase.PurchaseRate;
                        purchaseline.Quantity = purchase.Quantity;
                        purchaseline.PurLineItemId = purchase.PurLineItemId;
                        purchaseline.Rack = purchase.Rack;
                        purchaseline.SalesRate = purchase.SalesRate;
                        purchaseline.Tax = purchase.Tax;
                        purchaseline.SizeId = purchase.SizeId;
                        purchaseline.TotalAmount = purchase.TotalAmount;
                        purchaseline.UnitId = purchase.UnitId;
                    }
                // Returns the filled entity, or null when the supplier never bought this product
                // in this business.
                return purchaseline;
            }
        }
    }




}
