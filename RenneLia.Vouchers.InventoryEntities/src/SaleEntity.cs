/*
 * Holds a sales header with its related data attached as master objects, a single
 * InvoiceOtherDetailEntity, a PurSalesAccountAddressEntity, and collections of rows, payments,
 * e-way bills and advance adjustments. The header totals, including fixed and per-quantity
 * charges, expenses and their GST parts, are stored values that nothing here recomputes from
 * SalesLineItems. Order and challan numbers and dates appear both here and on
 * InvoiceOtherDetailEntity, and nothing keeps the two copies in step.
 */
using System;
using System.Collections.Generic;
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Sales invoice header as read back for display, edit and print; line items, payments, e-way
    /// bills and advance adjustments hang off it as collections that stay null until filled.
    /// </summary>
    public class SaleEntity
    {
        public Guid SalesId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        /// <summary>
        /// VoucherId and VoucherNumber sit beside InvoiceNumber and SequenceNumber. This class does
        /// not say how they relate, so do not treat any one of them as a copy of another.
        /// </summary>
        public Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public short? SalesModeId { get; set; }
        public long SequenceNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string OrderNumber { get; set; }
        public DateTime? OrderDate { get; set; }
        public string ChallanNumber { get; set; }
        public DateTime? ChallanDate { get; set; }
        public Guid CustomerId { get; set; }
        public Guid? BrokerId { get; set; }
        public string AdditionalDescription { get; set; }
        public Guid SalesAccountId { get; set; }
        /// <summary>
        /// DiscountAccountId, RoundOffAccountId and TaxAccountId are nullable, as are BillDiscount,
        /// RoundOffAmount and TaxAmount, so any of them may be left null.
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
        public Guid? CounterId { get; set; }
        public string DoctorName { get; set; }
        public short? FormulaType { get; set; }
        public bool? IsIntrastateSales { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public Guid? SalesManId { get; set; }
        /// <summary>
        /// FixChargeTotalAmount and ChargePerQtyTotalAmount are non-nullable and read zero when
        /// unset, while the expense totals are nullable. Any sum that mixes them must handle null.
        /// </summary>
        public decimal FixChargeTotalAmount { get; set; }
        public decimal ChargePerQtyTotalAmount { get; set; }
        public decimal? ExpensesTotal { get; set; }
        public decimal? ExpensesCGSTTotal { get; set; }
        public decimal? ExpensesSGSTTotal { get; set; }
        public decimal? ExpensesIGSTTotal { get; set; }
        public decimal TaxRoundOffValue { get; set; }
        public decimal DiscountPercent { get; set; }
        public string RefNumber { get; set; }
        public DateTime? DueDate { get; set; }
        /// <summary>
        /// Account, Account1 and Account2 are three separate AccountEntity references. Nothing in
        /// this class maps them to CustomerId, SalesAccountId or BrokerId.
        /// </summary>
        public AccountEntity Account { get; set; }
        public AccountEntity Account1 { get; set; }
        public AccountEntity Account2 { get; set; }
        public CounterEntity Counter { get; set; }
        public ICollection<EWaybillDetailEntity> EWayBillDetails { get; set; }
        /// <summary>
        /// A single row, unlike the collection on the data model: only the first other-detail row
        /// of the invoice is carried.
        /// </summary>
        public InvoiceOtherDetailEntity InvoiceOtherDetails { get; set; }
        public SalesManEntity SalesMan { get; set; }
        public SalesModeEntity SalesMode { get; set; }
        public VoucherTypeEntity VoucherType { get; set; }
        /// <summary>
        /// SalesAccountAddress is one address object, not a collection, so a sale carries at most
        /// one pair of bill-to and ship-to addresses.
        /// </summary>
        public PurSalesAccountAddressEntity SalesAccountAddress { get; set; }
        public ICollection<SalesLineItemEntity> SalesLineItems { get; set; }
        public ICollection<SalesPOSPaymentEntity> SalesPOSPayments { get; set; }
        public ICollection<AdvanceAdjustmentEntity> TaxAdvanceAdjustments { get; set; }
    }
}
