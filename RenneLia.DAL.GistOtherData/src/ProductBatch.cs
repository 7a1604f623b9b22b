/*
 * Describes one stock batch of a product, with its rates, dates and barcode, and links it to each
 * kind of row that refers to it: purchase, sales, sales-order, repair and physical line items,
 * stock-journal goods, ledger rows and serials. It holds data only and computes or checks nothing.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class ProductBatch
    {
        /// <summary>
        /// Every collection starts as an empty HashSet so related rows can be added without a null
        /// check. For the element classes shown here, which override neither Equals nor
        /// GetHashCode, a set treats two rows as duplicates only when they are the same object.
        /// </summary>
        public ProductBatch()
        {
            this.PhysicalLineItems = new HashSet<PhysicalLineItem>();
            this.StkJournalFinishedGoods = new HashSet<StkJournalFinishedGood>();
            this.StkJournalConsumedGoods = new HashSet<StkJournalConsumedGood>();
            this.ProductLedgers = new HashSet<ProductLedger>();
            this.RepaireLineItems = new HashSet<RepaireLineItem>();
            this.SalesOrderLineItems = new HashSet<SalesOrderLineItem>();
            this.PurchaseLineItems = new HashSet<PurchaseLineItem>();
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.ProductBatchSerials = new HashSet<ProductBatchSerial>();
        }
    
        public System.Guid BatchId { get; set; }
        public System.Guid ProductId { get; set; }
        /// <summary>
        /// ColorId and SizeId may be null, while ProductId is a plain Guid that reads as Guid.Empty
        /// until set.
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
        /// SalesRate, PurchaseRate, MRP and the bulk rates default to 0, but SalesRateB and
        /// SalesRateC stay null until set, so readers must handle a missing value.
        /// </summary>
        public Nullable<decimal> SalesRateB { get; set; }
        public Nullable<decimal> SalesRateC { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal PTR { get; set; }
    
        public virtual ICollection<PhysicalLineItem> PhysicalLineItems { get; set; }
        public virtual ICollection<StkJournalFinishedGood> StkJournalFinishedGoods { get; set; }
        public virtual ICollection<StkJournalConsumedGood> StkJournalConsumedGoods { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ICollection<RepaireLineItem> RepaireLineItems { get; set; }
        public virtual ICollection<SalesOrderLineItem> SalesOrderLineItems { get; set; }
        public virtual Product Product { get; set; }
        public virtual ICollection<PurchaseLineItem> PurchaseLineItems { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<ProductBatchSerial> ProductBatchSerials { get; set; }
    }
}
