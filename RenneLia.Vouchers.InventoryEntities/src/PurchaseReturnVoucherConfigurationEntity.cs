/*
 * Holds the settings for purchase-return vouchers as plain properties with no behaviour:
 * stock-warning and UseCRDR flags, default account ids, an account-selection switch, audit stamps
 * and four AccountEntity references.
 */
using RenneLia.BusinessEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    /// <summary>
    /// Purchase Return Configurations
    /// </summary>
    public class PurchaseReturnVoucherConfigurationEntity : InventoryEntityBase
    {
        public bool WarnOnNegativeStock { get; set; }
        public bool UseCRDR { get; set; }

        /// <summary>
        /// These ids are non-nullable, so an unset value reads as Guid.Empty rather than null; only
        /// TaxAccountId can be absent.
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

		
		/// <summary>
		/// Nothing in this class ties these four references to the id properties above, so whatever
		/// fills them decides which account each holds.
		/// </summary>
		public AccountEntity Account { get; set; }
		public AccountEntity Account1 { get; set; }
		public AccountEntity Account2 { get; set; }
		public AccountEntity Account3 { get; set; }

    }
}
