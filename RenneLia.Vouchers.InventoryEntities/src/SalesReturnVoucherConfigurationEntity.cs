/*
 * Holds sales-return voucher settings with no behaviour of its own; unlike the purchase
 * configurations it does not derive from InventoryEntityBase and declares its own BusinessId.
 */
using RenneLia.Master.AccountMasterEntities;
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    public class SalesReturnVoucherConfigurationEntity
    {
        public Guid BusinessId { get; set; }
        /// <summary>
        /// The option flags are bool?, so each has three states and a caller must decide how null
        /// is treated, for example with GetValueOrDefault().
        /// </summary>
        public bool? SkipDateInput { get; set; }
        public bool? UseCRDR { get; set; }
        #region Misc
        public bool? WarnOnNegativeStock { get; set; }
        public bool? AllowNegativeSaleStock { get; set; }
        public bool? CantChangeSalePrice { get; set; }
        #endregion
        #region Account & Tax
        public Guid DefaultSalesReturnAccountId { get; set; }
        public Guid DefaultDiscountAccountId { get; set; }
        public Guid DefaultRoundOffAccountId { get; set; }
        public Guid? DefaultTaxAccountId { get; set; }
        public bool EnableSalesReturnAccountSelection { get; set; }
        #endregion
        

        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }

        /// <summary>
        /// No code here pairs these references with the account id properties.
        /// </summary>
        public AccountEntity Account { get; set; }
        public AccountEntity Account1 { get; set; }
        public AccountEntity Account2 { get; set; }
        public AccountEntity Account3 { get; set; }

    }
}
