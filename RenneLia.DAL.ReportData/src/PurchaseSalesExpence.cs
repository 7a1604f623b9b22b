/*
 * Holds one expense or charge entry tied to a transaction and voucher type. It records the
 * account, amount, whether the amount is subtracted, an optional percentage, a formula type, a
 * serial number and tax data, with references to its Account and VoucherType.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class PurchaseSalesExpence
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid TransactionId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid AccountId { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// LessAmount is a plain bool and reads false on a new entry.
        /// </summary>
        public bool LessAmount { get; set; }
        /// <summary>
        /// IsPercentage and Percentage are both nullable, so either can be unset independently of
        /// Amount.
        /// </summary>
        public Nullable<bool> IsPercentage { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// SerialNumber is a short here, unlike the long serial numbers on the ledger and line item
        /// types.
        /// </summary>
        public short SerialNumber { get; set; }
        public short FormulaType { get; set; }
        /// <summary>
        /// IsTaxable reads false, and TaxPercentage and TaxAmount read 0, until assigned.
        /// </summary>
        public bool IsTaxable { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
