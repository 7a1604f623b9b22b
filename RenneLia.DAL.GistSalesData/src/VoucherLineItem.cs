/*
 * Holds one line of a voucher: account, optional salesman, serial number, amount with a
 * debit/credit text, and cheque, reconcile, audit and payment-mode details. It also holds four
 * percent/amount pairs for custom columns and links to advance adjustments and bill adjustments.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class VoucherLineItem
    {
        /// <summary>
        /// The three collections start empty, so adjustments can be attached to a new line without
        /// null checks.
        /// </summary>
        public VoucherLineItem()
        {
            TaxAdvanceAdjustments = new HashSet<TaxAdvanceAdjustment>();
            TaxAdvanceAdjustments1 = new HashSet<TaxAdvanceAdjustment>();
            VoucherBillAdjustments = new HashSet<VoucherBillAdjustment>();
        }

        public Guid Id { get; set; }
        public Guid VoucherId { get; set; }
        public Guid AccountId { get; set; }
        public Guid? SalesManId { get; set; }
        public long SerialNumber { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// DrCr is free text; this class accepts any string, including null.
        /// </summary>
        public string DrCr { get; set; }
        public string Narration { get; set; }
        public string ChequeNo { get; set; }
        public string BankName { get; set; }
        public DateTime? ChequeDate { get; set; }
        public DateTime? ReconcileDate { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public decimal? AssessValue { get; set; }
        /// <summary>
        /// AmountInWords is stored apart from Amount, and nothing here derives one from the other.
        /// </summary>
        public string AmountInWords { get; set; }
        public short? PaymentModeId { get; set; }
        public string PaymentModeNumber { get; set; }
        /// <summary>
        /// Each custom column has its own percent and amount. The class does not compute either
        /// value from the other or from Amount.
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
        public virtual Voucher Voucher { get; set; }
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        /// <summary>
        /// TaxAdvanceAdjustments1 is a separate set from TaxAdvanceAdjustments, and entries are not
        /// shared between the two.
        /// </summary>
        public virtual ICollection<TaxAdvanceAdjustment> TaxAdvanceAdjustments1 { get; set; }
        public virtual ICollection<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public virtual SalesMan SalesMan { get; set; }
    }
}
