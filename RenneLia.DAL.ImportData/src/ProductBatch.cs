/*
 * Holds one batch of a product with its dates, rates and barcode, linked to its Product and to the
 * sale and sales-return line items that use it.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.ImportData.ImportEntities
{
    public class ProductBatch
    {
        /// <summary>
        /// Both line-item collections start empty, so a new batch reports no usage instead of null.
        /// </summary>
        public ProductBatch()
        {
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
        }
    
        public System.Guid BatchId { get; set; }
        public System.Guid ProductId { get; set; }
        public Nullable<System.Guid> ColorId { get; set; }
        public Nullable<System.Guid> SizeId { get; set; }
        public string BatchNumber { get; set; }
        public Nullable<System.DateTime> ExpDate { get; set; }
        public Nullable<System.DateTime> MfgDate { get; set; }
        /// <summary>
        /// Every rate field is a non-nullable decimal that reads 0 until set, except SalesRateB and
        /// SalesRateC, which may be null.
        /// </summary>
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public string BarCode { get; set; }
        public bool IsActive { get; set; }
        public Nullable<decimal> SalesRateB { get; set; }
        public Nullable<decimal> SalesRateC { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal PTR { get; set; }
    
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public virtual Product Product { get; set; }
    }
}
