/*
 * Holds one advance adjustment record: the advance and the account it concerns, optional links to
 * a voucher line, a refund line and a sale, a reference number and date, the amount with its tax
 * percentage, and a debit flag.
 */
using System;
namespace RenneLia.CommonEntities
{

    public class AdvanceAdjustmentEntity
    {
        public Guid AdvanceId { get; set; }

        public Guid AccountId { get; set; }

        public Guid? VoucherLineItemId { get; set; }

        public Guid? RefundVoucherLineItemId { get; set; }

        public Guid? AdjustedSalesId { get; set; }

        public string RefNumber { get; set; }

        public DateTime RefDate { get; set; }

        public decimal Amount { get; set; }

        public decimal TaxPercentage { get; set; }

        public short SerialNumber { get; set; }

        public bool IsDebit { get; set; }
    }
}
