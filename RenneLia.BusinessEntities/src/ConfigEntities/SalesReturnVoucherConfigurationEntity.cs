/*
 * Per-business settings for sales return vouchers. The behaviour flags are nullable bool, so null
 * means not set and differs from false. The account-selection switch and default accounts are
 * non-nullable, so when unset they read false and Guid.Empty.
 */
namespace RenneLia.ConfigEntities
{
    using System;

    public class SalesReturnVoucherConfigurationEntity
    {
        public Guid BusinessId { get; set; }
        public bool? SkipDateInput { get; set; }
        public bool? UseCRDR { get; set; }
        public bool? WarnOnNegativeStock { get; set; }
        public bool? AllowNegativeSaleStock { get; set; }
        public bool? CantChangeSalePrice { get; set; }
        public Guid DefaultSalesReturnAccountId { get; set; }
        public Guid DefaultDiscountAccountId { get; set; }
        public Guid DefaultRoundOffAccountId { get; set; }
        public Guid? DefaultTaxAccountId { get; set; }
        public bool EnableSalesReturnAccountSelection { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
    }
}
