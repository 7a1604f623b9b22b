/*
 * How much of one voucher line was adjusted against an account, and optionally against a pending
 * bill, since PendingBillId may be null. It also records the adjust type, a ForceMarkPaid flag and
 * whether the amount is a debit.
 */
using System;

namespace RenneLia.Reports.Entities.ReportEntity
{
    public class VoucherBillAdjustmentReportEntity
    {
        public Guid Id { get; set; }

        public Guid BusinessId { get; set; }

        public short VoucherTypeId { get; set; }

        public Guid VoucherId { get; set; }

        public Guid VoucherLineItemId { get; set; }

        public short AdjustTypeId { get; set; }

        public Guid AccountId { get; set; }

        public Guid? PendingBillId { get; set; }

        public decimal AdjustedAmount { get; set; }

        public bool ForceMarkPaid { get; set; }
        
        public bool IsDebit { get; set; }
    }
}
