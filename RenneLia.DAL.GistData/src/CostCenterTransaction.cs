/*
 * Records one amount posted against a cost center. Each posting is tied to a business, a financial
 * year, a voucher type and a voucher, with an optional line item id, a reference date and number,
 * and a long serial number.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class CostCenterTransaction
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
        /// <summary>
        /// Debit and credit are separate non-nullable decimals, so every row carries both. An
        /// amount on one side only leaves the other side at zero.
        /// </summary>
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual CostCenterMaster CostCenterMaster { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
