/*
 * Holds the header of a purchase return: voucher, numbering, supplier, return, discount and
 * round-off accounts, totals, tax and an estimate flag, plus its return lines. The constructor
 * starts the line collection empty so lines can be added at once. Totals such as LineItemTotal and
 * GrandTotal are plain stored values, so nothing in the class keeps them in step with the lines,
 * BillDiscount, RoundOffAmount or TaxAmount.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.DAL.GistData
{
    public partial class PurchaseReturn
    {
        public PurchaseReturn()
        {
            this.PurchaseReturnLineItems = new HashSet<PurchaseReturnLineItem>();
        }

        public System.Guid PurchaseRetId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        /// <summary>
        /// VoucherId and VoucherTypeId sit beside the Voucher and VoucherType references; each id
        /// and its reference are set independently.
        /// </summary>
        public System.Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public long SequenceNumber { get; set; }
        public string ReturnNumber { get; set; }
        public System.DateTime ReturnDate { get; set; }
        public System.Guid SupplierId { get; set; }
        public System.Guid PurchaseRetAccountId { get; set; }
        public Nullable<System.Guid> DiscountAccountId { get; set; }
        public Nullable<System.Guid> RoundOffAccountId { get; set; }
        public decimal LineItemTotal { get; set; }
        public Nullable<decimal> BillDiscount { get; set; }
        /// <summary>
        /// These adjustments are nullable, so null means not supplied; code that sums them must
        /// treat null explicitly.
        /// </summary>
        public Nullable<decimal> RoundOffAmount { get; set; }
        public Nullable<decimal> TaxPercentage { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        public bool IsEstimate { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public Nullable<System.Guid> CostCenterId { get; set; }
        /// <summary>
        /// Five Account references appear with no naming that ties each to a particular id field
        /// above.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual CostCenterMaster CostCenterMaster { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual ICollection<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
    }
}
