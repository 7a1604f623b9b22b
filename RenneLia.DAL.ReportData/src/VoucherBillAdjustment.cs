/*
 * Records how much of one voucher line item is adjusted against an account, optionally against a
 * pending bill. Each record carries an adjustment type, a debit flag and a ForceMarkPaid flag.
 * Both the voucher id and the line item id are stored, along with the business and voucher type,
 * and each has a navigation property.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class VoucherBillAdjustment
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid VoucherId { get; set; }
        public System.Guid VoucherLineItemId { get; set; }
        public short AdjustTypeId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> PendingBillId { get; set; }
        public decimal AdjustedAmount { get; set; }
        public bool ForceMarkPaid { get; set; }
        public bool IsDebit { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual PendingBill PendingBill { get; set; }
        public virtual VoucherLineItem VoucherLineItem { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
