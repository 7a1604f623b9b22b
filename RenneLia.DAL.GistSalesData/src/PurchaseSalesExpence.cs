/*
 * Holds one extra charge or deduction row against a purchase or sales document, identified by
 * TransactionId and VoucherTypeId. Each row carries its account, amount, and optional percentage
 * and tax.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class PurchaseSalesExpence
    {
        public System.Guid Id { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid TransactionId { get; set; }
        public short VoucherTypeId { get; set; }
        public System.Guid AccountId { get; set; }
        public decimal Amount { get; set; }
        public bool LessAmount { get; set; }
        /// <summary>
        /// IsPercentage and Percentage are both nullable, so a row may store neither, while the
        /// non-nullable Amount always holds a value.
        /// </summary>
        public Nullable<bool> IsPercentage { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public short SerialNumber { get; set; }
        public short FormulaType { get; set; }
        public bool IsTaxable { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal TaxAmount { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
