/*
 * Per-business settings for purchase entry: toggles for buyer and consignee, descriptions, import
 * details, marks, packages, stock warnings and UseCRDR, plus default purchase, discount and
 * round-off accounts and an optional tax account.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public partial class PurchaseVoucherConfiguration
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
        /// The three default account ids cannot be null, so a row always carries a value for each;
        /// only TaxAccountId may be absent.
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
        /// <summary>
        /// Four Account references follow, with no naming that links each to one of the account id
        /// fields.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
