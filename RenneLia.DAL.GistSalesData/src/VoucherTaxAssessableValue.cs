/*
 * Holds one tax row of a voucher: a transaction id, the assessable value, the tax account, the tax
 * value and the tax percentage. It refers to the voucher and the tax account.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public class VoucherTaxAssessableValue
    {
        public Guid Id { get; set; }
        public Guid VoucherId { get; set; }
        public Guid TransactionId { get; set; }
        public decimal AssessableValue { get; set; }
        /// <summary>
        /// TaxValue is stored as given; nothing here computes it from AssessableValue and
        /// TaxPercentage.
        /// </summary>
        public Guid TaxAccountId { get; set; }
        public decimal TaxValue { get; set; }
        public decimal TaxPercentage { get; set; }

        public virtual Account Account { get; set; }
        public virtual Voucher Voucher { get; set; }
    }
}
