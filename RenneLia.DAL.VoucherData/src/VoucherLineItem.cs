/*
 * Holds one line of a voucher: account, amount, a DrCr text marker, cheque and payment-mode
 * details, reconcile date and an optional salesman. It also holds an optional assessed value, the
 * amount in words, four custom percent/amount pairs and audit fields. Bill adjustments and tax
 * advance adjustments refer back to a line. The two TaxAdvanceAdjustment collections match the two
 * line-item Ids on TaxAdvanceAdjustment. The constructor starts all three collections empty.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class VoucherLineItem
    {
        public VoucherLineItem()
        {
            this.TaxAdvanceAdjustments = new HashSet<TaxAdvanceAdjustment>();
            this.TaxAdvanceAdjustments1 = new HashSet<TaxAdvanceAdjustment>();
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
        }
    
        public System.Guid Id { get; set; }
        public System.Guid VoucherId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public long SerialNumber { get; set; }
        /// <summary>
        /// Amount and the DrCr string are independent properties, and nothing here restricts which
        /// values DrCr may hold.
        /// </summary>
        public decimal Amount { get; set; }
        public string DrCr { get; set; }
        public string Narration { get; set; }
        public string ChequeNo { get; set; }
        public string BankName { get; set; }
        public Nullable<System.DateTime> ChequeDate { get; set; }
        public Nullable<System.DateTime> ReconcileDate { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<decimal> AssessValue { get; set; }
        /// <summary>
        /// Stored text that is not computed from Amount. Changing Amount leaves it stale unless it
        /// is rewritten too.
        /// </summary>
        public string AmountInWords { get; set; }
        public Nullable<short> PaymentModeId { get; set; }
        public string PaymentModeNumber { get; set; }
        /// <summary>
        /// These pairs have the same layout as on SalesReturnLineItem. They are non-nullable, so an
        /// unused pair reads 0.
        /// </summary>
        public decimal CustomColumn1Percent { get; set; }
        public decimal CustomColumn1Amount { get; set; }
        public decimal CustomColumn2Percent { get; set; }
        public decimal CustomColumn2Amount { get; set; }
        public decimal CustomColumn3Percent { get; set; }
        public decimal CustomColumn3Amount { get; set; }
        public decimal CustomColumn4Percent { get; set; }
        public decimal CustomColumn4Amount { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments1 { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual SalesMan SalesMan { get; set; }
    }
}
