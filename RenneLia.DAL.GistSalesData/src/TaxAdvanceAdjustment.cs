/*
 * Records one advance amount for an account, with a tax percentage, reference number and date, a
 * serial number and a debit flag. It may also point to a voucher line, a refund voucher line and
 * an adjusted sale.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class TaxAdvanceAdjustment
    {
        public Guid AdvanceId { get; set; }
        public Guid AccountId { get; set; }
        /// <summary>
        /// The three link ids are nullable, so an advance may have none of them set.
        /// </summary>
        public Guid? VoucherLineItemId { get; set; }
        public Guid? RefundVoucherLineItemId { get; set; }
        public Guid? AdjustedSalesId { get; set; }
        public string RefNumber { get; set; }
        public DateTime RefDate { get; set; }
        public decimal Amount { get; set; }
        public decimal TaxPercentage { get; set; }
        public short SerialNumber { get; set; }
        public bool IsDebit { get; set; }

        public virtual Account Account { get; set; }
        public virtual VoucherLineItem VoucherLineItem { get; set; }
        /// <summary>
        /// VoucherLineItem and VoucherLineItem1 are two independent references. Nothing in this
        /// class ties either one to VoucherLineItemId or RefundVoucherLineItemId.
        /// </summary>
        public virtual VoucherLineItem VoucherLineItem1 { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
