/*
 * Holds one stock ledger row. It records identifiers for business, year, product, batch, voucher
 * type and transaction, plus inward and outward quantities in normal and bulk units, rates,
 * amounts and tax. It has no constructor and no collections. Every navigation property on a new
 * instance is null until set.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class ProductLedger
    {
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
        /// <summary>
        /// ReferenceDated is a non-nullable DateTime, so an unassigned instance holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime ReferenceDated { get; set; }
        public string ReferenceNumber { get; set; }
        public long SerialNumber { get; set; }
        public string Rack { get; set; }
        /// <summary>
        /// InwardQuantity and OutwardQuantity are non-nullable decimals, so each reads 0 until
        /// assigned. The rate and amount fields below are nullable and start null instead; for
        /// example, a new row has InwardQuantity 0 but PurchaseRate null.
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
        /// <summary>
        /// The four bulk quantities and rates are non-nullable and default to 0, while BulkUnitId
        /// is nullable. A row can therefore carry zero bulk values and no bulk unit at the same
        /// time.
        /// </summary>
        public decimal BulkInwardQuantity { get; set; }
        public decimal BulkOutwardQuantity { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal BulkSalesRate { get; set; }
        public Nullable<System.Guid> BulkUnitId { get; set; }
        public Nullable<System.Guid> VoucherId { get; set; }
        /// <summary>
        /// TaxPercentage and TaxValue are nullable. IsInterstateTransaction is a plain bool that
        /// reads false unless set.
        /// </summary>
        public Nullable<decimal> TaxPercentage { get; set; }
        public Nullable<decimal> TaxValue { get; set; }
        public bool IsInterstateTransaction { get; set; }
    
        public virtual ProductBatch ProductBatch { get; set; }
        /// <summary>
        /// Unit and Unit1 are two separate references of the same Unit type, alongside the two unit
        /// ids UnitId and BulkUnitId.
        /// </summary>
        public virtual Unit Unit { get; set; }
        public virtual Product Product { get; set; }
        public virtual Unit Unit1 { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
    }
}
