/*
 * Holds one sales-return record as an Entity Framework entity. Its scalar columns cover the
 * return's voucher numbering, customer, account choices, totals and the tax split. Its navigation
 * properties reach its voucher, voucher type, godown, three account rows, its address row and its
 * line items. The constructor gives SalesReturnLineItems an empty HashSet, so a new instance can
 * take line items before it is saved. EF fills the virtual navigation properties when it loads or
 * tracks the entity.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class SalesReturn
    {
        public SalesReturn()
        {
            // Starts the collection empty rather than null, so callers can Add line items straight
            // away on a new return.
            this.SalesReturnLineItems = new HashSet<SalesReturnLineItem>();
        }
        public System.Guid SalesReturnId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public System.Guid VoucherId { get; set; }
        /// <summary>
        /// VoucherTypeId, VoucherNumber and SequenceNumber repeat columns of the Voucher header.
        /// They are separate values, and nothing in this class keeps them in step with the Voucher
        /// row.
        /// </summary>
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public long SequenceNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public System.Guid CustomerId { get; set; }
        public string CashName { get; set; }
        public System.Guid SalesReturnAccountId { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<System.Guid> RoundOffAccountId { get; set; }
        public decimal LineItemTotal { get; set; }
        /// <summary>
        /// Nullable columns may be null on loaded rows. In C#, a null operand makes the whole sum
        /// null: LineItemTotal 100 + BillDiscount null gives null, not 100. Use GetValueOrDefault()
        /// where a number is needed.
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
        public bool IsFreezed { get; set; }
        public Nullable<System.Guid> GodownId { get; set; }
        public Nullable<decimal> IGSTTotal { get; set; }
        public Nullable<decimal> CGSTTotal { get; set; }
        public Nullable<decimal> SGSTTotal { get; set; }
        public string OriginalInvoiceNo { get; set; }
        public Nullable<System.DateTime> OriginalInvoiceDate { get; set; }
    
        /// <summary>
        /// These three references all point to the Account type. The model mapping decides which
        /// account Id column each one follows, not the numeric suffix, so check the mapping before
        /// using one.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Godown Godown { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        /// <summary>
        /// The address entity carries the same SalesReturnId and a reference back to this class, so
        /// the pair can be navigated from either side.
        /// </summary>
        public virtual SalesReturnAccountAddress SalesReturnAccountAddress { get; set; }
        public virtual ICollection<SalesReturnLineItem> SalesReturnLineItems { get; set; }
    }
}
