/*
 * Holds a purchase header that links to its rows, to one PurSalesAccountAddressEntity and to a
 * collection of InvoiceOtherDetailEntity, plus master objects for the accounts, voucher type,
 * salesman and formula. All of these links are plain properties that stay null until assigned. The
 * totals are stored values, and nothing here recalculates them from the rows.
 */
using System;
using System.Collections.Generic;
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Purchase invoice header with its line items, supplier address and other details.
    /// </summary>
    public class PurchaseEntity
    {
        public Guid PurchaseId { get; set; }
        public short VoucherTypeId { get; set; }
        public short? FormulaId { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string InvoiceNumber { get; set; }
        public Guid SupplierId { get; set; }
        public Guid PurchaseAccountId { get; set; }
        public decimal LineItemTotal { get; set; }
        public decimal? BillDiscount { get; set; }
        public decimal? RoundOff { get; set; }
        public decimal GrandTotal { get; set; }
        public string Narration { get; set; }
        public bool? IsIntrastatePurchase { get; set; }
        public bool? IsReverseChargable { get; set; }
        public Guid? SalesManId { get; set; }
        public decimal? ExpensesTotal { get; set; }
        /// <summary>
        /// The expense total and its three tax parts are nullable, so a purchase with no expenses
        /// can leave them null rather than zero. TaxRoundOffValue is not nullable and always holds
        /// a value.
        /// </summary>
        public decimal? ExpensesCGSTTotal { get; set; }
        public decimal? ExpensesSGSTTotal { get; set; }
        public decimal? ExpensesIGSTTotal { get; set; }
        public decimal TaxRoundOffValue { get; set; }
        /// <summary>
        /// Account and Account1 are two separate AccountEntity references. Nothing in this class
        /// ties either one to SupplierId or PurchaseAccountId.
        /// </summary>
        public AccountEntity Account { get; set; }
        public AccountEntity Account1 { get; set; }
        public VoucherTypeEntity VoucherType { get; set; }
        public ICollection<PurchaseLineItemEntity> PurchaseLineItems { get; set; }
        public SalesManEntity SalesMan { get; set; }
        public PurSalesAccountAddressEntity PurchaseAccountAddress { get; set; }
        public ICollection<InvoiceOtherDetailEntity> InvoiceOtherDetails { get; set; }
        public PurchaseFormulaEntity PurchaseFormula { get; set; }
    }
}
