/*
 * Stores, per voucher and transaction, the assessable value, tax rate and tax value posted to a
 * tax account. It has navigation properties to that account and to the voucher.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public class VoucherTaxAssessableValue
    {
        public System.Guid Id { get; set; }
        public System.Guid VoucherId { get; set; }
        public System.Guid TransactionId { get; set; }
        public decimal AssessableValue { get; set; }
        public System.Guid TaxAccountId { get; set; }
        public decimal TaxValue { get; set; }
        public decimal TaxPercentage { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Voucher Voucher { get; set; }
    }
}
