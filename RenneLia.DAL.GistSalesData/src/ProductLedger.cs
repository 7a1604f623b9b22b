/*
 * Records one stock movement of a product batch for a business and year, tied by VoucherTypeId,
 * TransactionId and VoucherId to a voucher record. Quantities go in separate inward and outward
 * columns, with parallel bulk columns. A running quantity is therefore the sum of inward minus the
 * sum of outward; for example, rows of 10 in and 3 out leave 7.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class ProductLedger
    {
        public ProductLedger()
        {
            // Both collections start empty so links can be added to a new ledger row without a
            // null check.
            this.SalesLineItems = new HashSet<SalesLineItem>();
            this.DeliveryChallanLineItems = new HashSet<DeliveryChallanLineItem>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid ProductId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public short VoucherTypeId { get; set; }
        /// <summary>
        /// TransactionId has no reference property in this class; it is kept as a bare Guid beside
        /// VoucherTypeId.
        /// </summary>
        public System.Guid TransactionId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public System.DateTime ReferenceDated { get; set; }
        public string ReferenceNumber { get; set; }
        public long SerialNumber { get; set; }
        public string Rack { get; set; }
        public decimal InwardQuantity { get; set; }
        public decimal OutwardQuantity { get; set; }
        public string Deal { get; set; }
        public Nullable<decimal> PurchaseRate { get; set; }
        public Nullable<decimal> SalesRate { get; set; }
        public Nullable<decimal> MRP { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<decimal> ActualCostPerQty { get; set; }
        public string Narration { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// Bulk quantities and rates are non-nullable and sit beside the regular ones, with
        /// BulkUnitId naming their unit.
        /// </summary>
        public decimal BulkInwardQuantity { get; set; }
        public decimal BulkOutwardQuantity { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public Nullable<System.Guid> VoucherId { get; set; }
        public Nullable<decimal> TaxPercentage { get; set; }
        public Nullable<decimal> TaxValue { get; set; }
        /// <summary>
        /// A plain bool, unlike the nullable IsIntrastateSales on Sale, which also names the
        /// opposite case.
        /// </summary>
        public bool IsInterstateTransaction { get; set; }
    
        public virtual Product Product { get; set; }
        /// <summary>
        /// Sales lines and ledger rows each hold a collection of the other, so the link between
        /// them can be walked from either side.
        /// </summary>
        public virtual ICollection<SalesLineItem> SalesLineItems { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual ICollection<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
        public virtual Godown Godown { get; set; }
    }
}
