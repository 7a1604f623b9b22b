/*
 * Purchase voucher settings for one business: display and entry switches for buyer and consignee,
 * descriptions, import details, broker, back calculation, tax columns, item charges and rounding.
 * It also holds the accounts that postings default to. Eight account ids are paired with eight
 * navigations, Account through Account7, and the class links back to BusinessConfiguration.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class PurchaseVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public bool SeperateBuyerConsignee { get; set; }
        public bool AdditionalDescriptionForProduct { get; set; }
        public bool AdditionalDescriptionForAccount { get; set; }
        public bool ShowImportDetails { get; set; }
        public bool MarksContainerNumber { get; set; }
        public bool KindOfPackages { get; set; }
        public bool WarnOnNegativeStock { get; set; }
        public bool UseCRDR { get; set; }
        /// <summary>
        /// The purchase, discount and round-off account ids are non-nullable and must always be
        /// given. The three tax ids and the two item-charge ids are nullable.
        /// </summary>
        public System.Guid DefaultPurchaseAccountId { get; set; }
        public System.Guid DefaultDiscountAccountId { get; set; }
        public System.Guid DefaultRoundOffAccountId { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public bool EnablePurchaseAccountSelection { get; set; }
        public bool EnableBrokerSelection { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
        public bool EnableBackCalculation { get; set; }
        /// <summary>
        /// Tax2AccountId and Tax3AccountId sit alongside ShowTax2Column and ShowTax3Column, but
        /// this class does not require an account to be set when its column flag is on.
        /// </summary>
        public Nullable<System.Guid> Tax2AccountId { get; set; }
        public Nullable<System.Guid> Tax3AccountId { get; set; }
        public bool ShowTax2Column { get; set; }
        public bool ShowTax3Column { get; set; }
        public bool FastProductSelection { get; set; }
        public bool AutoRoundOff { get; set; }
        /// <summary>
        /// The per-quantity and fixed-amount item charges are separate flags, each with its own
        /// nullable account id, so both modes, one, or neither may be enabled.
        /// </summary>
        public bool EnableItemChargePerQty { get; set; }
        public bool EnableItemChargeFixAmount { get; set; }
        public Nullable<System.Guid> ItemChargePerQtyAccountId { get; set; }
        public Nullable<System.Guid> ItemChargeFixAmountAccountId { get; set; }
        public bool AllowTaxRoundOff { get; set; }
        public bool AllowSalesRateEntry { get; set; }
        public Nullable<bool> ShowAssessValue { get; set; }
        public Nullable<bool> AllowProductReturn { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual Account Account4 { get; set; }
        public virtual Account Account5 { get; set; }
        public virtual Account Account6 { get; set; }
        public virtual Account Account7 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
