/*
 * Per-business settings for purchase vouchers. They combine display switches (consignee,
 * descriptions, import details, extra tax columns, assess value), entry behaviour (negative stock
 * warning, back calculation, round-off, fast product selection, sales rate entry) and default
 * accounts. Accounts appear as an id next to a name string, and nothing here links the two, so
 * code that changes an id also needs to set the name. All switches are plain bool, so an unset
 * switch reads as false.
 */
namespace RenneLia.ConfigEntities
{
    using System;

    public class PurchaseVoucherConfigurationEntity
    {
        public Guid BusinessId { get; set; }
        public bool SeperateBuyerConsignee { get; set; }
        public bool AdditionalDescriptionForProduct { get; set; }
        public bool AdditionalDescriptionForAccount { get; set; }
        public bool ShowImportDetails { get; set; }
        public bool MarksContainerNumber { get; set; }
        public bool KindOfPackages { get; set; }
        public bool WarnOnNegativeStock { get; set; }
        public bool UseCRDR { get; set; }
        public bool EnableBackCalculation { get; set; }
        /// <summary>
        /// Required defaults are non-nullable Guids and read Guid.Empty when unset, while the tax,
        /// Tax2/Tax3 and item charge accounts below are nullable.
        /// </summary>
        public Guid DefaultPurchaseAccountId { get; set; }
        public Guid DefaultDiscountAccountId { get; set; }
        public Guid DefaultRoundOffAccountId { get; set; }
        public string DefaultPurchaseAccountName { get; set; }
        public string DefaultDiscountAccountName { get; set; }
        public string DefaultRoundOffAccountName { get; set; }
        public Guid? TaxAccountId { get; set; }
        public bool EnablePurchaseAccountSelection { get; set; }
        public bool EnableBrokerSelection { get; set; }
        public bool ShowTax2Column { get; set; }
        public bool ShowTax3Column { get; set; }
        public bool FastProductSelection { get; set; }
        public Guid? Tax2AccountId { get; set; }
        public Guid? Tax3AccountId { get; set; }
        public string Tax2AccountName { get; set; }
        public string Tax3AccountName { get; set; }
        public bool AutoRoundOff { get; set; }
        public bool AllowTaxRoundOff { get; set; }
        /// <summary>
        /// Each item-charge switch has its own account id and name further down.
        /// </summary>
        public bool EnableItemChargePerQty { get; set; }
        public bool EnableItemChargeFixAmount { get; set; }
        public bool ShowAssessValue { get; set; }
        public string ItemChargePerQtyAccountName { get; set; }
        public string ItemChargeFixAmountAccountName { get; set; }
        public Guid? ItemChargePerQtyAccountId { get; set; }
        public Guid? ItemChargeFixAmountAccountId { get; set; }
        public bool AllowSalesRateEntry { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
