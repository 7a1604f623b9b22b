/*
 * Records one debit and credit amount charged to a cost center, tied to a voucher, its voucher
 * type and a financial year. Both amount fields are stored on every row, and nothing here forces
 * one of them to be zero.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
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
        /// <summary>
        /// LineItemId is nullable, so a row can name the voucher without naming one of its lines.
        /// </summary>
        public Nullable<System.Guid> LineItemId { get; set; }
        public System.DateTime ReferenceDated { get; set; }
        public string ReferenceNumber { get; set; }
        public long SerialNumber { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual CostCenterMaster CostCenterMaster { get; set; }
    }
}
