/*
 * Records one debit/credit posting to a cost centre for a voucher in a business and year. It
 * carries the voucher type, an optional line item, and a reference date, number and serial. It
 * links to its CostCenterMaster and VoucherType.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    
    public class CostCenterTransaction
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
    
        public virtual CostCenterMaster CostCenterMaster { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
