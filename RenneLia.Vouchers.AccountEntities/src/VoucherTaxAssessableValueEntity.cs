/*
 * Records one tax row for a voucher: the assessable value, tax account, rate and tax amount.
 * TaxValue is stored, not computed from the other values here.
 */
using System;

namespace RenneLia.Vouchers.AccountEntities {
    public class VoucherTaxAssessableValueEntity {
        public int RowIndex { get; set; }
        public Guid Id { get; set; }
        public Guid VoucherId { get; set; }
        public Guid TransactionId { get; set; }
        public decimal AssessableValue { get; set; }
        public Guid TaxAccountId { get; set; }
        public decimal TaxValue { get; set; }
        public decimal TaxPercentage { get; set; }
    }
}
