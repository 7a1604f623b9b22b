/*
 * Describes one adjusted amount on a voucher line item against an account, optionally tied to a
 * pending bill. Instances sit in a line item's VoucherBillAdjustments collection and carry no
 * behavior.
 */
using RenneLia.Master.AccountMasterEntities;
using System;

namespace RenneLia.Vouchers.AccountEntities {
    public class VoucherBillAdjustmentCustomEntity : AccountEntityBase {
        public Guid Id { get; set; }
        public Guid BusinessId { get; set; }
        public Int16 VoucherTypeId { get; set; }
        public Guid VoucherId { get; set; }
        public Guid VoucherLineItemId { get; set; }
        public Int16 AdjustTypeId { get; set; }
        public Guid AccountId { get; set; }
        /// <summary>
        /// Nullable, unlike the other identifiers, so an adjustment can exist without a pending
        /// bill.
        /// </summary>
        public Guid? PendingBillId { get; set; }
        public Decimal AdjustedAmount { get; set; }
        public Boolean ForceMarkPaid { get; set; }
        public Boolean IsDebit { get; set; }
        public PendingBillEntity PendingBill { get; set; }
    }
}
