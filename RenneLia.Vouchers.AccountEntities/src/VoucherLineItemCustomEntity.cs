/*
 * Holds one line of a voucher: the account posted to, the amount, the debit or credit side,
 * narration and cheque details. It also carries nested bill adjustments, cost center transactions
 * and tax advance adjustments. Dated and ManualNumber mirror the same-named voucher properties.
 */
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Vouchers.AccountEntities;
using System;
using System.Collections.Generic;

namespace RenneLia.Vouchers.AccountEntities {
    public class VoucherLineItemCustomEntity : AccountEntityBase {
        public Guid Id { get; set; }
        public Guid VoucherId { get; set; }
        public Guid ParticularAccountId { get; set; }
        public Guid AccountId { get; set; }
        public Guid? SalesManId { get; set; }
        public Int64 SerialNumber { get; set; }
        public Decimal Amount { get; set; }
        /// <summary>
        /// A free string rather than a bool or enum, so this class rejects no value; bill
        /// adjustments use the IsDebit boolean instead.
        /// </summary>
        public string DrCr { get; set; }
        public String Narration { get; set; }
        public String ChequeNo { get; set; }
        public String BankName { get; set; }
        public DateTime? ChequeDate { get; set; }
        public DateTime? ReconcileDate { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public AccountEntity Account { get; set; }
        /// <summary>
        /// Links down to the adjustment entities, which may reference pending bills.
        /// </summary>
        public ICollection<VoucherBillAdjustmentCustomEntity> VoucherBillAdjustments { get; set; }
        public ICollection<CostCenterTransactionEntity> CostCenterTransaction { get; set; }
        public Decimal? AssessValue { get; set; }
        /// <summary>
        /// Two lists of the same type; nothing in this class distinguishes TaxAdvanceAdjustments
        /// from TaxAdvanceAdjustments1.
        /// </summary>
        public List<AdvanceAdjustmentEntity> TaxAdvanceAdjustments { get; set; }
        public List<AdvanceAdjustmentEntity> TaxAdvanceAdjustments1 { get; set; }
        public DateTime Dated { get; set; }
        /// <summary>
        /// Stored as text alongside Amount; nothing here derives it from Amount.
        /// </summary>
        public String AmountInWords { get; set; }
        public String ManualNumber { get; set; }
    }
}
