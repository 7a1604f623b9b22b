/*
 * Per-business settings for purchase return vouchers: stock warning and CR/DR flags, default
 * purchase-return, discount and round-off accounts, an optional tax account, and audit stamps.
 */
namespace RenneLia.ConfigEntities
{
    using System;

    public class PurchaseReturnVoucherConfigurationEntity
    {
        public Guid BusinessId { get; set; }
        public bool WarnOnNegativeStock { get; set; }
        public bool UseCRDR { get; set; }
        /// <summary>
        /// These are non-nullable Guids, so an unset default reads as Guid.Empty, not null.
        /// </summary>
        public Guid DefaultPurchaseRetAccountId { get; set; }
        public Guid DefaultDiscountAccountId { get; set; }
        public Guid DefaultRoundOffAccountId { get; set; }
        public Guid? TaxAccountId { get; set; }
        public bool EnablePurchaseRetAccountSelection { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
