/*
 * One line of a voucher, holding the account, an optional salesman, a serial number, an amount
 * with DrCr, narration, cheque number, bank, cheque and reconcile dates, audit stamps and an
 * optional assess value. It links to its voucher and account, and the constructor creates an empty
 * set for the bill adjustments made against it.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public class VoucherLineItem
    {
        public VoucherLineItem()
        {
            this.VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
        }

        public System.Guid Id { get; set; }
        public System.Guid VoucherId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> SalesManId { get; set; }
        public long SerialNumber { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// DrCr is a plain string, so nothing in this class limits which values it takes.
        /// </summary>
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
        /// <summary>
        /// AssessValue is nullable, so null and 0 are distinct states, unlike Amount, which always
        /// holds a value.
        /// </summary>
        public Nullable<decimal> AssessValue { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual SalesMan SalesMan { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual Voucher Voucher { get; set; }
    }
}
