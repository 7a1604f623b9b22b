/*
 * Stores, for one voucher and transaction id, an assessable value together with its tax value and
 * tax account id, and references both the voucher and the Account.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class VoucherTaxAssessableValue
    {
        public System.Guid Id { get; set; }
        public System.Guid VoucherId { get; set; }
        public System.Guid TransactionId { get; set; }
        public decimal AssessableValue { get; set; }
        public System.Guid TaxAccountId { get; set; }
        public decimal TaxValue { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Voucher Voucher { get; set; }
    }
}
