/*
 * Stores one line of a voucher: its account, amount, DrCr marker, narration, cheque and bank
 * details, reconciliation date, payment mode and four custom percent-and-amount pairs. The line
 * links back to its Voucher, its Account and an optional SalesMan, and collects the bill
 * adjustments and tax advance adjustments made against it.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    using System.Collections.Generic;
    
    public partial class VoucherLineItem
    {
        public VoucherLineItem()
        {
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
            this.TaxAdvanceAdjustments = new HashSet<TaxAdvanceAdjustment>();
            this.TaxAdvanceAdjustments1 = new HashSet<TaxAdvanceAdjustment>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid VoucherId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public long SerialNumber { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// DrCr is a free string, so the side of the entry is whatever text is stored; Amount is a
        /// decimal, and this class gives it no sign convention.
        /// </summary>
        public string DrCr { get; set; }
        public string Narration { get; set; }
        public string ChequeNo { get; set; }
        public string BankName { get; set; }
        public Nullable<System.DateTime> ChequeDate { get; set; }
        /// <summary>
        /// ReconcileDate is nullable, so a line with no reconcile date stays distinct from one that
        /// has a date.
        /// </summary>
        public Nullable<System.DateTime> ReconcileDate { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<decimal> AssessValue { get; set; }
        public string AmountInWords { get; set; }
        public Nullable<short> PaymentModeId { get; set; }
        public string PaymentModeNumber { get; set; }
        public decimal CustomColumn1Percent { get; set; }
        public decimal CustomColumn1Amount { get; set; }
        public decimal CustomColumn2Percent { get; set; }
        public decimal CustomColumn2Amount { get; set; }
        public decimal CustomColumn3Percent { get; set; }
        public decimal CustomColumn3Amount { get; set; }
        public decimal CustomColumn4Percent { get; set; }
        public decimal CustomColumn4Amount { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        /// <summary>
        /// The two TaxAdvanceAdjustment collections match the VoucherLineItemId and
        /// RefundVoucherLineItemId fields on TaxAdvanceAdjustment, but the names do not say which
        /// collection follows which field.
        /// </summary>
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments1 { get; set; }
    }
}
