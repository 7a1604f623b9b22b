/*
 * Holds a return header that keeps its rows as PurchaseReturnLineItemEntity and carries stored
 * totals at both header and row level. The header's TaxPercentage, TaxAmount and TaxAccountId sit
 * beside LineItemTaxAmount and the TaxBreakup dictionary, and nothing here reconciles them. The
 * collection and the dictionary stay null until assigned.
 */
using System;
using System.Collections.Generic;
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Purchase return (debit note) header with its line items.
    /// </summary>
    public class PurchaseReturnEntity
    {
        public Guid PurchaseRetId { get; set; }
        public short VoucherTypeId { get; set; }
        public string ReturnNumber { get; set; }
        public DateTime ReturnDate { get; set; }
        public Guid SupplierId { get; set; }
        public Guid PurchaseRetAccountId { get; set; }
        /// <summary>
        /// DiscountAccountId and RoundOffAccountId are nullable, so a return without a bill
        /// discount or round-off can leave them unset.
        /// </summary>
        public Guid? DiscountAccountId { get; set; }
        public Guid? RoundOffAccountId { get; set; }
        public decimal LineItemTotal { get; set; }
        public decimal? BillDiscount { get; set; }
        public decimal? RoundOffAmount { get; set; }
        public decimal? TaxPercentage { get; set; }
        public decimal? TaxAmount { get; set; }
        public Guid? TaxAccountId { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        public bool? IsInterstate { get; set; }
        /// <summary>
        /// ReturnReasonId is non-nullable, so it always holds a value, zero if never set.
        /// OriginalInvoiceNo and OriginalInvoiceDate are optional.
        /// </summary>
        public short ReturnReasonId { get; set; }
        public string OriginalInvoiceNo { get; set; }
        public DateTime? OriginalInvoiceDate { get; set; }
        public AccountEntity Account { get; set; }
        public AccountEntity Account1 { get; set; }
        public ICollection<PurchaseReturnLineItemEntity> PurchaseReturnLineItems { get; set; }
        public VoucherTypeEntity VoucherType { get; set; }
        public decimal LineItemDiscountAmount { get; set; }
        public decimal LineItemTaxAmount { get; set; }
        /// <summary>
        /// Tax amount per tax account id, filled by the screen for posting; not stored on the
        /// voucher.
        /// </summary>
        public Dictionary<Guid, decimal> TaxBreakup { get; set; }
    }
}
