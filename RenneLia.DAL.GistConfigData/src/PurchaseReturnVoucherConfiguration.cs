/*
 * Purchase return voucher settings for one business: a negative-stock warning, a CR/DR flag, an
 * account selection switch, audit stamps, and four account ids with four matching Account
 * navigations.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class PurchaseReturnVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public bool WarnOnNegativeStock { get; set; }
        public bool UseCRDR { get; set; }
        /// <summary>
        /// The return, discount and round-off account ids are non-nullable, so every row names all
        /// three; TaxAccountId is optional. Account through Account3 are the navigations for these
        /// four ids, in an order the names do not show.
        /// </summary>
        public System.Guid DefaultPurchaseRetAccountId { get; set; }
        public System.Guid DefaultDiscountAccountId { get; set; }
        public System.Guid DefaultRoundOffAccountId { get; set; }
        public Nullable<System.Guid> TaxAccountId { get; set; }
        public bool EnablePurchaseRetAccountSelection { get; set; }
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
