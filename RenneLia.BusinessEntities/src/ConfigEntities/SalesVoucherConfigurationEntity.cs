/*
 * Per-business settings for sales vouchers. They cover input and display switches, stock and loss
 * warnings, discount and tax caps, default accounts with their names, the invoice report name,
 * reference number options, rounding, weekly off days and audit stamps. Some switches are nullable
 * bool, where null means not set. Others, such as round-off, fast selection and item charges, are
 * plain bool and default to false. Account ids and their name strings sit side by side with
 * nothing linking them, so code that changes an id also needs to update the matching name.
 */
namespace RenneLia.ConfigEntities
{
    using System;

    public class SalesVoucherConfigurationEntity
    {
        public Guid BusinessId { get; set; }
        public bool? SkipDateInput { get; set; }
        public bool? UseCRDR { get; set; }
        public bool? SeperateBuyerConsignee { get; set; }
        public bool? AdditionalDescriptionForProduct { get; set; }
        public bool? AdditionalDescriptionForAccount { get; set; }
        public bool? ShowExportDetails { get; set; }
        public bool? MarksContainerNumber { get; set; }
        public bool? KindOfPackages { get; set; }
        public bool? WarnOnNegativeStock { get; set; }
        public bool? WarnOnLossSale { get; set; }
        public bool? AllowNegativeSaleStock { get; set; }
        public bool? CantChangeSalePrice { get; set; }
        public bool? CounterWiseSales { get; set; }
        /// <summary>
        /// The caps are nullable decimals, so a cap can be absent, which is distinct from a cap of
        /// 0.
        /// </summary>
        public decimal? MaxDiscountPercentage { get; set; }
        public decimal? MaxTaxPercentage { get; set; }
        /// <summary>
        /// Required default accounts are non-nullable and read Guid.Empty when unset, while the tax
        /// accounts below are nullable.
        /// </summary>
        public Guid DefaultSalesAccountId { get; set; }
        public Guid DefaultDiscountAccountId { get; set; }
        public Guid DefaultRoundOffAccountId { get; set; }
        public string DefaultSalesAccountName { get; set; }
        public string DefaultDiscountAccountName { get; set; }
        public string DefaultRoundOffAccountName { get; set; }
        public Guid? DefaultTaxAccountId { get; set; }
        public Guid? DefaultTax2AccountId { get; set; }
        public Guid? DefaultTax3AccountId { get; set; }
        public string Tax2AccountName { get; set; }
        public string Tax3AccountName { get; set; }
        public bool EnableSalesAccountSelection { get; set; }
        public bool EnableBrokerSelection { get; set; }
        public bool ShowTaxColumn { get; set; }
        public bool? ShowTax2Column { get; set; }
        public bool? ShowTax3Column { get; set; }
        public bool ShowDiscountColumn { get; set; }
        public bool ShowDoctor { get; set; }
        public string InvoiceRdlcName { get; set; }
        public bool? BackCalculation { get; set; }
        public bool? ShowAddress { get; set; }
        public short FormulaType { get; set; }
        /// <summary>
        /// Day names are kept as free strings, and nothing here checks their spelling or that the
        /// two differ.
        /// </summary>
        public string WeeklyOffDay1 { get; set; }
        public string WeeklyOffDay2 { get; set; }
        public bool AutoRoundOff { get; set; }
        public bool AllowTaxRoundOff { get; set; }
        public short TaxRoundOffPosition { get; set; }
        public bool FastProductSelection { get; set; }
        public bool PrintBalanceOnInvoice { get; set; }
        public bool EnableItemChargePerQty { get; set; }
        public bool EnableItemChargeFixAmount { get; set; }
        public string ItemChargePerQtyAccountName { get; set; }
        public string ItemChargeFixAmountAccountName { get; set; }
        public bool EnableDiscount2AsAmount { get; set; }
        public bool TaxDiscOnTotalBill { get; set; }
        /// <summary>
        /// Caption text that goes with the reference number switches that follow.
        /// </summary>
        public string RefNumberCaption { get; set; }
        public bool EnableRefNumber { get; set; }
        public bool PrintRefNumber { get; set; }
        public Guid? ItemChargePerQtyAccountId { get; set; }
        public Guid? ItemChargeFixAmountAccountId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
