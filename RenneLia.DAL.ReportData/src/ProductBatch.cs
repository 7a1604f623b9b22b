/*
 * Stores one lot of a product, marked by BatchNumber and BarCode, with optional expiry and
 * manufacturing dates, optional color and size, and its purchase, sales, MRP, PTR and bulk rates.
 * Challan lines and batch openings refer to a batch through BatchId rather than to a product,
 * which is why the batch gathers openings, ledger rows and purchase, sale, return and challan line
 * items; the product is reached through ProductId.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public class ProductBatch
    {
        public ProductBatch()
        {
            // All seven collections start empty so a new batch can be enumerated without a null
            // check.
            this.ProductBatchOpenings = new HashSet<ProductBatchOpening>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
            this.DeliveryChallanLineItems = new HashSet<DeliveryChallanLineItem>();
        }
    
        public System.Guid BatchId { get; set; }
        public System.Guid ProductId { get; set; }
        public Nullable<System.Guid> ColorId { get; set; }
        public Nullable<System.Guid> SizeId { get; set; }
        public string BatchNumber { get; set; }
        /// <summary>
        /// ExpDate and MfgDate are both optional and are not checked against each other here.
        /// </summary>
        public Nullable<System.DateTime> ExpDate { get; set; }
        public Nullable<System.DateTime> MfgDate { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public string BarCode { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// SalesRate is required while SalesRateB and SalesRateC are optional; null means no
        /// alternative rate is stored, and an expression such as SalesRateB ?? SalesRate then
        /// yields SalesRate.
        /// </summary>
        public Nullable<decimal> SalesRateB { get; set; }
        public Nullable<decimal> SalesRateC { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal PTR { get; set; }
    
        public virtual Product Product { get; set; }
        public virtual ICollection<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ColorMaster ColorMaster { get; set; }
        public virtual SizeMaster SizeMaster { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
    }
}
