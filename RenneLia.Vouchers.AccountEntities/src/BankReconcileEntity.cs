/*
 * Carries one cheque line of a voucher with the voucher's date, amount, side, number, narration
 * and account name, for listing in bank reconciliation. The cheque date and the reconcile date may
 * each be absent.
 */
using System;

namespace RenneLia.Vouchers.AccountEntities
{
    /// <summary>
    /// A cheque row of a voucher, listed for bank reconciliation.
    /// </summary>
    public class BankReconcileEntity
    {
        public Guid Id { get; set; }
        public Guid VoucherId { get; set; }
        public DateTime Dated { get; set; }
        public decimal Amount { get; set; }
        public string DrCr { get; set; }
        public string ManualNumber { get; set; }
        public string Narration { get; set; }
        public string ChequeNo { get; set; }
        public string BankName { get; set; }
        public DateTime? ChequeDate { get; set; }
        public DateTime? ReconcileDate { get; set; }
        public string AccountName { get; set; }
    }
}
