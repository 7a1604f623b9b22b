/*
 * A report row for reconciling one voucher's tax. It adds invoice, voucher, state and account
 * details, the bill amount and the tax amounts to InventoryEntityBase.
 */
using System;
using RenneLia.BusinessEntities;


namespace RenneLia.Vouchers.InventoryEntities
{
    public class TaxReconcileEntity : InventoryEntityBase
    {
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string VoucherName { get; set; }
        public string StateName { get; set; }
        public Guid VoucherId { get; set; }
        public short ParentVoucherTypeId { get; set; }
        public string AccountName { get; set; }
        public decimal BillAmount { get; set; }
        public decimal? TaxAmount { get; set; }
        public decimal? CGSTTaxAmount { get; set; }
        public decimal? SGSTTaxAmount { get; set; }
        public decimal? IGSTTaxAmount { get; set; }
        /// <summary>
        /// Nullable bool, so a row can be reconciled, not reconciled or have no status, with
        /// ReconcileDate alongside.
        /// </summary>
        public bool? IsReconcile { get; set; }
        public DateTime? ReconcileDate { get; set; }
    }
}
