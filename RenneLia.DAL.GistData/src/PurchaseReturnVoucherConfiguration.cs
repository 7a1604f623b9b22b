/*
 * Per-business settings for purchase returns: a negative-stock warning flag, the UseCRDR flag,
 * default return, discount and round-off accounts, an optional tax account and whether the return
 * account can be chosen.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public partial class PurchaseReturnVoucherConfiguration
    {
        public System.Guid BusinessId { get; set; }
        public bool WarnOnNegativeStock { get; set; }
        public bool UseCRDR { get; set; }
        /// <summary>
        /// The three default account ids are non-nullable, so they always hold some Guid, while
        /// TaxAccountId alone may be null.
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
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Account Account2 { get; set; }
        public virtual Account Account3 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
