/*
 * Records one extra charge or deduction tied to a transaction: the account, amount, optional
 * percentage basis and its own tax, tagged by TransactionId and VoucherTypeId. It carries Account
 * and VoucherType references.
 */
namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    using System;
    
    public class PurchaseSalesExpence
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid TransactionId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid AccountId { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// LessAmount marks a deduction, but nothing here applies the sign to Amount, so readers
        /// must check it before summing.
        /// </summary>
        public bool LessAmount { get; set; }
        public Nullable<bool> IsPercentage { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        /// <summary>
        /// SerialNumber is a short, so it tops out at 32767, unlike the long serials on the
        /// line-item classes.
        /// </summary>
        public short SerialNumber { get; set; }
        public short FormulaType { get; set; }
        public bool IsTaxable { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
