/*
 * Holds one stock movement row for a product batch: the business, year, voucher type and
 * transaction it came from, the godown and unit, inward and outward quantities in normal and bulk
 * units, rates, tax and audit stamps. Each row carries both ProductId and BatchId with matching
 * navigations, and nothing here checks that the batch belongs to the product. The constructor only
 * prepares the three child collections.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class ProductLedger
    {
        /// <summary>
        /// Empty sets let stock-journal and physical-stock rows be attached without a null check.
        /// </summary>
        public ProductLedger()
        {
            this.StkJournalConsumedGoods = new HashSet<StkJournalConsumedGood>();
            this.StkJournalFinishedGoods = new HashSet<StkJournalFinishedGood>();
            this.PhysicalLineItems = new HashSet<PhysicalLineItem>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid ProductId { get; set; }
        public System.Guid BatchId { get; set; }
        public Nullable<System.Guid> ProductAccountId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid TransactionId { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<System.Guid> UnitId { get; set; }
        public System.DateTime ReferenceDated { get; set; }
        public string ReferenceNumber { get; set; }
        public long SerialNumber { get; set; }
        public string Rack { get; set; }
        /// <summary>
        /// Inward and outward quantities are separate non-nullable decimals defaulting to 0, so a
        /// row can record receipt, issue or both; the class keeps no running balance.
        /// </summary>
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
        public decimal BulkInwardQuantity { get; set; }
        public decimal BulkOutwardQuantity { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public Nullable<System.Guid> VoucherId { get; set; }
        public Nullable<decimal> TaxPercentage { get; set; }
        public Nullable<decimal> TaxValue { get; set; }
        public bool IsInterstateTransaction { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ProductBatch ProductBatch { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual ICollection<StkJournalConsumedGood> StkJournalConsumedGoods { get; set; }
        public virtual ICollection<StkJournalFinishedGood> StkJournalFinishedGoods { get; set; }
        public virtual Product Product { get; set; }
        public virtual ICollection<PhysicalLineItem> PhysicalLineItems { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual Unit Unit { get; set; }
        /// <summary>
        /// Unit and Unit1 are two navigations of the same type, and the class does not show which
        /// of UnitId and BulkUnitId each follows, so check the mapping before relying on either.
        /// </summary>
        public virtual Unit Unit1 { get; set; }
    }
}
