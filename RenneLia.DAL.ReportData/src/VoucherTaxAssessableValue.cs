/*
 * Records, for one voucher and transaction id, an assessable value together with its tax account,
 * tax percentage and tax value. TaxValue is stored as given and is not computed from the other
 * two.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class VoucherTaxAssessableValue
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
