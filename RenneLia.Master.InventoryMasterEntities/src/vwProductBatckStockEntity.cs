/*
 * Describes one row of stock for a product and batch. It holds the business, product and batch
 * keys, an optional godown, color and size with their names, and the batch dates. It also holds
 * several rates, the stock figure and the rack. Unlike the master entities, it does not derive
 * from InventoryBaseEntity.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class vwProductBatckStockEntity
    {

        public System.Guid BusinessId { get; set; }
        public System.Guid ProductId { get; set; }
        public System.Guid BatchId { get; set; }
        public Guid? GodownId { get; set; }
        public string GodownName { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? ExpDate { get; set; }
        public DateTime? MfgDate { get; set; }
        public string ColorName { get; set; }
        public Guid? ColorId { get; set; }
        
        public string SizeName { get; set; }

        public Guid? SizeId { get; set; }
        
        public decimal PurchaseRate { get; set; }

        public decimal SalesRate { get; set; }

        public decimal BulkPurchaseRate { get; set; }
        
        public decimal BulkSalesRate { get; set; }
        /// <summary>
        /// Of the rate fields, only these two are nullable. The others always hold a value, zero by
        /// default.
        /// </summary>
        public decimal? SalesRateB { get; set; }
        public decimal? SalesRateC { get; set; }
        
        public decimal MRP { get; set; }

        public decimal PTR { get; set; }

        public decimal Stock { get; set; }

        public string Rack { get; set; }
        public short SalesTaxTypeId { get; set; }

    }
}
