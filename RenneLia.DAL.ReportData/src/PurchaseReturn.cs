/*
 * Holds one purchase return header. It carries voucher and return identifiers, the supplier and
 * posting accounts, totals, discount, round-off, tax and GST totals, currency data, a return
 * reason and the original invoice number and date. The constructor starts PurchaseReturnLineItems
 * as an empty HashSet. Unlike Purchase, it has a direct Voucher reference besides VoucherId.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class PurchaseReturn
    {
        public PurchaseReturn()
        {
            // Without this, PurchaseReturnLineItems would be null on a new header, and an Add
            // would throw.
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
        }
    
        public System.Guid PurchaseRetId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        /// <summary>
        /// SequenceNumber is a long here, where Purchase uses SerialNumber for its numeric
        /// sequence.
        /// </summary>
        public long SequenceNumber { get; set; }
        public string ReturnNumber { get; set; }
        public System.DateTime ReturnDate { get; set; }
        public System.Guid SupplierId { get; set; }
        public System.Guid PurchaseRetAccountId { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<System.Guid> RoundOffAccountId { get; set; }
        /// <summary>
        /// LineItemTotal and GrandTotal are non-nullable and read 0, while BillDiscount,
        /// RoundOffAmount and the tax fields are nullable.
        /// </summary>
        public decimal LineItemTotal { get; set; }
        public Nullable<decimal> BillDiscount { get; set; }
        public Nullable<decimal> RoundOffAmount { get; set; }
        public Nullable<decimal> TaxPercentage { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        public Nullable<System.Guid> CostCenterId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<bool> IsReconcile { get; set; }
        public Nullable<System.DateTime> ReconcileDate { get; set; }
        public Nullable<bool> IsInterstate { get; set; }
        /// <summary>
        /// ReturnReasonId is a non-nullable short, so an unset return reads 0 rather than null.
        /// </summary>
        public short ReturnReasonId { get; set; }
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        /// <summary>
        /// IsFreezed reads false on a new instance. IsReconcile and IsInterstate above are nullable
        /// and read null.
        /// </summary>
        public bool IsFreezed { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<decimal> IGSTTotal { get; set; }
        public Nullable<decimal> CGSTTotal { get; set; }
        public Nullable<decimal> SGSTTotal { get; set; }
        /// <summary>
        /// OriginalInvoiceNo and OriginalInvoiceDate may both be unset: the string reads null and
        /// the date is nullable.
        /// </summary>
        public string OriginalInvoiceNo { get; set; }
        public Nullable<System.DateTime> OriginalInvoiceDate { get; set; }
    
        /// <summary>
        /// Account through Account4 are five references of the same Account type, alongside
        /// SupplierId, PurchaseRetAccountId, DiscountAccountId, RoundOffAccountId and TaxAccountId.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual CostCenterMaster CostCenterMaster { get; set; }
        public virtual PurchaseReturnAccountAddress PurchaseReturnAccountAddress { get; set; }
    }
}
