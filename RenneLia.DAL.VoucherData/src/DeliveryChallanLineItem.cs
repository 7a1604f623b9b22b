/*
 * Holds one line of a challan: its batch, optional godown and unit, quantity, purchase, sales and
 * MRP rates, tax and discount percentages, a bulk quantity with its own unit and rates, and a
 * stored Amount. Amount is not computed from the other fields here. The line points to its challan
 * by ChallanId and by the DeliveryChallan reference. It also collects the sales line items and
 * product ledger rows that refer to it, and the constructor starts both collections empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class DeliveryChallanLineItem
    {
        public DeliveryChallanLineItem()
        {
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.ProductLedgers = new HashSet<ProductLedger>();
        }

        public System.Guid Id { get; set; }
        public System.Guid ChallanId { get; set; }
        /// <summary>
        /// BatchId is required, while GodownId and UnitId may be null. Unit, Godown and
        /// ProductBatch stay null until assigned, whatever the keys hold.
        /// </summary>
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public long SerialNumber { get; set; }
        public string AdditionalDescription { get; set; }
        public decimal Quantity { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal TaxPercentage { get; set; }
        /// <summary>
        /// The bulk fields sit alongside the base Quantity and rates. BulkUnitId is nullable while
        /// BulkQuantity and the bulk rates default to 0. Nothing here converts between the base and
        /// bulk units or keeps the two quantities in step.
        /// </summary>
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public decimal Amount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// TaxPercentage and DiscountPercentage are plain decimals with no range check here, so
        /// values below 0 or above 100 are accepted.
        /// </summary>
        public decimal DiscountPercentage { get; set; }
    
        public virtual DeliveryChallan DeliveryChallan { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
    }
}
