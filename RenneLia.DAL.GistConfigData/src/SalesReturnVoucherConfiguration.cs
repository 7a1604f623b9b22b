/*
 * Sales return voucher settings for one business: nullable behaviour switches, an account
 * selection flag, audit stamps, and four account ids with four Account navigations.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class SalesReturnVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        /// <summary>
        /// All five behaviour switches here are nullable, unlike UseCRDR and WarnOnNegativeStock in
        /// the purchase return settings, so readers must handle null.
        /// </summary>
        public Nullable<bool> SkipDateInput { get; set; }
        public Nullable<bool> UseCRDR { get; set; }
        public Nullable<bool> WarnOnNegativeStock { get; set; }
        public Nullable<bool> AllowNegativeSaleStock { get; set; }
        public Nullable<bool> CantChangeSalePrice { get; set; }
        /// <summary>
        /// The sales return, discount and round-off account ids are required, while
        /// DefaultTaxAccountId may be null. Account through Account3 are the navigations for these
        /// four ids.
        /// </summary>
        public System.Guid DefaultSalesReturnAccountId { get; set; }
        public System.Guid DefaultDiscountAccountId { get; set; }
        public System.Guid DefaultRoundOffAccountId { get; set; }
        public Nullable<System.Guid> DefaultTaxAccountId { get; set; }
        public bool EnableSalesReturnAccountSelection { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
    }
}
