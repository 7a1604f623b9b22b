/*
 * Holds one batch of a product with its number, optional expiry and manufacture dates, several
 * rates, barcode, and optional color and size. It lists the batch's openings, serials and ledger
 * lines, each collection starting empty.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    using System.Collections.Generic;
    
    public class ProductBatch
    {
        public ProductBatch()
        {
            this.ProductBatchOpenings = new HashSet<ProductBatchOpening>();
            this.ProductBatchSerials = new HashSet<ProductBatchSerial>();
            this.ProductLedgers = new HashSet<ProductLedger>();
        }
    
        public System.Guid BatchId { get; set; }
        public System.Guid ProductId { get; set; }
        /// <summary>
        /// Both keys are nullable, so a batch may have no color and no size.
        /// </summary>
        public Nullable<System.Guid> ColorId { get; set; }
        public Nullable<System.Guid> SizeId { get; set; }
        public string BatchNumber { get; set; }
        public Nullable<System.DateTime> ExpDate { get; set; }
        public Nullable<System.DateTime> MfgDate { get; set; }
        /// <summary>
        /// PurchaseRate, SalesRate and MRP are required decimals, while SalesRateB and SalesRateC
        /// are nullable, so reading those two needs a HasValue check.
        /// </summary>
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public string BarCode { get; set; }
        public bool IsActive { get; set; }
        public Nullable<decimal> SalesRateB { get; set; }
        public Nullable<decimal> SalesRateC { get; set; }
        /// <summary>
        /// The bulk rates and PTR are required decimals and read 0 on a new batch unless set.
        /// </summary>
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal PTR { get; set; }
    
        public virtual Product Product { get; set; }
        public virtual ICollection<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public virtual ICollection<ProductBatchSerial> ProductBatchSerials { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual ColorMaster ColorMaster { get; set; }
        public virtual SizeMaster SizeMaster { get; set; }
    }
}
