/*
 * Holds one batch of a product with its own rates, dates, barcode and optional colour and size. It
 * gathers the serials, ledger rows, sales lines and challan lines recorded against that batch.
 * Sales lines carry only BatchId, so their product is reached through this row.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class ProductBatch
    {
        public ProductBatch()
        {
            this.ProductBatchSerials = new HashSet<ProductBatchSerial>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.DeliveryChallanLineItems = new HashSet<DeliveryChallanLineItem>();
        }
    
        public System.Guid BatchId { get; set; }
        public System.Guid ProductId { get; set; }
        /// <summary>
        /// ColorId and SizeId are nullable, matching the ColorMaster and SizeMaster references, so
        /// a batch may have neither.
        /// </summary>
        public Nullable<System.Guid> ColorId { get; set; }
        public Nullable<System.Guid> SizeId { get; set; }
        public string BatchNumber { get; set; }
        public Nullable<System.DateTime> ExpDate { get; set; }
        public Nullable<System.DateTime> MfgDate { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public string BarCode { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// SalesRateB and SalesRateC are nullable while SalesRate is not, so only the first rate is
        /// sure to hold a value.
        /// </summary>
        public Nullable<decimal> SalesRateB { get; set; }
        public Nullable<decimal> SalesRateC { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal PTR { get; set; }
    
        public virtual Product Product { get; set; }
        public virtual ICollection<ProductBatchSerial> ProductBatchSerials { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ColorMaster ColorMaster { get; set; }
        public virtual SizeMaster SizeMaster { get; set; }
        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
    }
}
