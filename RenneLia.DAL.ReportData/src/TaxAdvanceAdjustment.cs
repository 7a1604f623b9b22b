/*
 * Records an advance amount and its tax percentage against an account, with a reference number, a
 * date, an IsDebit flag, and optional links to a voucher line, a refund voucher line and an
 * adjusted sale.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class TaxAdvanceAdjustment
    {
        public System.Guid AdvanceId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> VoucherLineItemId { get; set; }
        public Nullable<System.Guid> RefundVoucherLineItemId { get; set; }
        public Nullable<System.Guid> AdjustedSalesId { get; set; }
        public string RefNumber { get; set; }
        public System.DateTime RefDate { get; set; }
        public decimal Amount { get; set; }
        public decimal TaxPercentage { get; set; }
        public short SerialNumber { get; set; }
        public bool IsDebit { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Sale Sale { get; set; }
        /// <summary>
        /// VoucherLineItem and VoucherLineItem1 pair with the two nullable line item ids, and
        /// VoucherLineItem declares matching TaxAdvanceAdjustments and TaxAdvanceAdjustments1
        /// collections.
        /// </summary>
        public virtual VoucherLineItem VoucherLineItem { get; set; }
        public virtual VoucherLineItem VoucherLineItem1 { get; set; }
    }
}
