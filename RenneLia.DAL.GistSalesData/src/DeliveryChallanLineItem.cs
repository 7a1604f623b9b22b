/*
 * Holds one line of a delivery challan: the product batch, optional godown and unit, quantity,
 * discount, rates, MRP, tax rate, bulk quantity and rates, and the line amount. It links back to
 * its DeliveryChallan and out to the sales line items and product ledger entries that reference
 * it; both collections start empty.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    using System;
    using System.Collections.Generic;

    public class DeliveryChallanLineItem
    {
        public DeliveryChallanLineItem()
        {
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.ProductLedgers = new HashSet<ProductLedger>();
        }

        /// <summary>
        /// ChallanId and BatchId are required Guids. GodownId, UnitId and BulkUnitId are nullable,
        /// so those references may be absent.
        /// </summary>
        public System.Guid Id { get; set; }
        public System.Guid ChallanId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public long SerialNumber { get; set; }
        public string AdditionalDescription { get; set; }
        /// <summary>
        /// Quantity and BulkQuantity each have their own rates and unit. Nothing here derives one
        /// from the other, so callers must set both consistently.
        /// </summary>
        public decimal Quantity { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public decimal DiscountPercentage { get; set; }
        public string Rack { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        public decimal MRP { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal BulkQuantity { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        /// <summary>
        /// Amount is stored as given, with no calculation tying it to quantity, rate, discount or
        /// tax. For example, Quantity 10 with SalesRate 5 leaves Amount at 0 until it is assigned.
        /// </summary>
        public decimal Amount { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }

        public virtual Unit Unit { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual ICollection<ProductLedger> ProductLedgers { get; set; }
        public virtual DeliveryChallan DeliveryChallan { get; set; }
        public virtual Godown Godown { get; set; }
    }
}
