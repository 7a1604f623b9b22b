/*
 * Holds a return header that keeps its rows as SalesReturnLineItemEntity and one
 * PurSalesAccountAddressEntity, both null until assigned. It matches PurchaseReturnEntity field
 * for field, apart from the names of the id, number, date and party fields, and it adds the
 * address. Tax is split the same way across the header fields, LineItemTaxAmount and TaxBreakup,
 * and nothing here reconciles them.
 */
using System;
using System.Collections.Generic;
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Sales return (credit note) header with its line items.
    /// </summary>
    public class SalesReturnEntity
    {
        public Guid SalesReturnId { get; set; }
        public short VoucherTypeId { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public Guid CustomerId { get; set; }
        public Guid SalesReturnAccountId { get; set; }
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
        /// <summary>
        /// IsInterstate is a nullable bool, so null is a third state beside true and false.
        /// </summary>
        public bool? IsInterstate { get; set; }
        /// <summary>
        /// ReturnReasonId is non-nullable and reads zero when never set. OriginalInvoiceNo and
        /// OriginalInvoiceDate may be left null.
        /// </summary>
        public short ReturnReasonId { get; set; }
        public string OriginalInvoiceNo { get; set; }
        public DateTime? OriginalInvoiceDate { get; set; }
        public AccountEntity Account { get; set; }
        public AccountEntity Account1 { get; set; }
        public VoucherTypeEntity VoucherType { get; set; }
        public PurSalesAccountAddressEntity SalesReturnAccountAddress { get; set; }
        public ICollection<SalesReturnLineItemEntity> SalesReturnLineItems { get; set; }
        public decimal LineItemDiscountAmount { get; set; }
        public decimal LineItemTaxAmount { get; set; }
        /// <summary>
        /// Tax amount per tax account id, filled by the screen for posting; not stored on the
        /// voucher.
        /// </summary>
        public Dictionary<Guid, decimal> TaxBreakup { get; set; }
    }
}
