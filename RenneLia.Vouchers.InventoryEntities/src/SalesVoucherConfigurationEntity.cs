/*
 * Holds sales-voucher settings as plain properties grouped into generic info, misc, account and
 * tax, and print regions, plus audit stamps. Like the sales-return configuration, it carries its
 * own BusinessId instead of deriving from InventoryEntityBase. Nullable and non-nullable types are
 * mixed, so some options start as false and others as null.
 */
using RenneLia.Master.AccountMasterEntities;
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    public class SalesVoucherConfigurationEntity
    {
        public Guid BusinessId { get; set; }
        public bool? SkipDateInput { get; set; }
        public bool? UseCRDR { get; set; }
        #region Generic Voucher Info Configurations
        public bool? SeperateBuyerConsignee { get; set; }
        public bool? AdditionalDescriptionForProduct { get; set; }
        public bool? AdditionalDescriptionForAccount { get; set; }
        public bool? ShowExportDetails { get; set; }
        public bool? MarksContainerNumber { get; set; }
        public bool? KindOfPackages { get; set; }
        #endregion
        #region Misc
        public bool? WarnOnNegativeStock { get; set; }
        public bool? WarnOnLossSale { get; set; }
        public bool? AllowNegativeSaleStock { get; set; }
        public bool? CantChangeSalePrice { get; set; }
        public bool? CounterWiseSales { get; set; }
        /// <summary>
        /// Both limits are decimal? with no range check here; null means no value was stored, and
        /// nothing stops values below zero or above 100.
        /// </summary>
        public decimal? MaxDiscountPercentage { get; set; }
        public decimal? MaxTaxPercentage { get; set; }
        #endregion

        #region Account & Tax
        public Guid DefaultSalesAccountId { get; set; }
        public Guid DefaultDiscountAccountId { get; set; }
        public Guid DefaultRoundOffAccountId { get; set; }
        public Guid? DefaultTaxAccountId { get; set; }
        /// <summary>
        /// A second optional tax account id; like DefaultTaxAccountId it may be null, while the
        /// other default ids read as Guid.Empty when unset.
        /// </summary>
        public Guid? DefaultTax2AccountId { get; set; }
        public bool EnableSalesAccountSelection { get; set; }
        public bool EnableBrokerSelection { get; set; }
        #endregion
        #region Print Setting
        public bool ShowTaxColumn { get; set; }
        public bool? ShowTax2Column { get; set; }
        public bool ShowDiscountColumn { get; set; }
        public bool ShowDoctor { get; set; }
        /// <summary>
        /// A plain string that may be null or empty; no check is made here that it names an
        /// existing report file.
        /// </summary>
        public string InvoiceRdlcName { get; set; }
		public bool? BackCalculation { get; set; }
		public bool? ShowAddress { get; set; }
        #endregion

        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }

       
    }
}
