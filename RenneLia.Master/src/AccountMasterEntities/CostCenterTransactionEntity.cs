/*
 * Records one cost-center posting tied to a voucher, with the voucher type, an optional line item,
 * a reference number and date, and a serial number.
 */
using System;

namespace RenneLia.Master.AccountMasterEntities
{
    public class CostCenterTransactionEntity
    {
        public Guid Id { get; set; }
        public Guid CostCenterId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public Guid VoucherId { get; set; }
        public Guid? LineItemId { get; set; }
        public DateTime ReferenceDated { get; set; }
        public string ReferenceNumber { get; set; }
        public string CostCenterName { get; set; }
        public long SerialNumber { get; set; }
        /// <summary>
        /// Debit and credit are separate non-nullable amounts, so the unused side reads as zero.
        /// </summary>
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
    }
}
