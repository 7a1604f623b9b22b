/*
 * Records one cost-center amount tied to a voucher and voucher type, with an optional LineItemId,
 * a reference date and number, a serial number, and debit and credit amounts. There is no
 * constructor, so Voucher and VoucherType stay null until set, independent of the VoucherId and
 * VoucherTypeId keys.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class CostCenterTransaction
    {
        public System.Guid Id { get; set; }
        public System.Guid CostCenterId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid VoucherId { get; set; }
        public Nullable<System.Guid> LineItemId { get; set; }
        public System.DateTime ReferenceDated { get; set; }
        public string ReferenceNumber { get; set; }
        public long SerialNumber { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }

        public virtual Voucher Voucher { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
