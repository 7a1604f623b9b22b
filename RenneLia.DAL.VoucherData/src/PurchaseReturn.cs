/*
 * Holds the header of one purchase return: numbering, dates, supplier and account ids, bill
 * discount, round-off, tax, GST totals, currency and a freeze flag. It also carries references to
 * accounts, godown, voucher and voucher type. Lines sit in PurchaseReturnLineItems, and the party
 * address in the single PurchaseReturnAccountAddress reference. Nothing here sums the lines into
 * LineItemTotal or GrandTotal, so those hold only what a caller assigned.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    using System.Collections.Generic;
    
    public class PurchaseReturn
    {
        /// <summary>
        /// Only the line-item collection is created here. The address and the other single
        /// references start null until set.
        /// </summary>
        public PurchaseReturn()
        {
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
        }
    
        public System.Guid PurchaseRetId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public long SequenceNumber { get; set; }
        public string ReturnNumber { get; set; }
        /// <summary>
        /// ReturnDate is a non-nullable DateTime, so an unset value reads DateTime.MinValue rather
        /// than null, unlike OriginalInvoiceDate.
        /// </summary>
        public System.DateTime ReturnDate { get; set; }
        public System.Guid SupplierId { get; set; }
        public System.Guid PurchaseRetAccountId { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<System.Guid> RoundOffAccountId { get; set; }
        public decimal LineItemTotal { get; set; }
        /// <summary>
        /// BillDiscount, RoundOffAmount and TaxAmount are nullable. Adding them straight into a
        /// total gives null if any one is null; for example, 100m + null is null.
        /// </summary>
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
        public short ReturnReasonId { get; set; }
        public Nullable<short> CurrencyId { get; set; }
        public Nullable<decimal> CurrencyConversionRate { get; set; }
        /// <summary>
        /// IsFreezed is a plain bool with no effect inside this class. Any blocking of edits has to
        /// happen in the code that reads it.
        /// </summary>
        public bool IsFreezed { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<decimal> IGSTTotal { get; set; }
        public Nullable<decimal> CGSTTotal { get; set; }
        public Nullable<decimal> SGSTTotal { get; set; }
        public string OriginalInvoiceNo { get; set; }
        public Nullable<System.DateTime> OriginalInvoiceDate { get; set; }
    
        /// <summary>
        /// Account through Account4 are references of one type. Nothing here ties each to
        /// SupplierId, PurchaseRetAccountId or the other account ids, and assigning an id does not
        /// load or change the reference.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual PurchaseReturnAccountAddress PurchaseReturnAccountAddress { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
