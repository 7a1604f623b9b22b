/*
 * Holds purchase-voucher settings as plain auto-properties with no logic: display flags for buyer
 * and consignee, descriptions, import and packing details, a stock warning, default accounts,
 * selection switches and audit stamps.
 */
using RenneLia.BusinessEntities;
using RenneLia.Master.InventoryMasterEntities;
using System;

namespace RenneLia.Vouchers.InventoryEntities
{
    public class PurchaseVoucherConfigurationEntity : InventoryEntityBase
    {
        #region Generic Voucher Info Configurations

        /// <summary>
        /// These flags are non-nullable bool, so a new instance starts with every option set to
        /// false.
        /// </summary>
        public bool SeperateBuyerConsignee { get; set; }
        public bool AdditionalDescriptionForProduct { get; set; }
        public bool AdditionalDescriptionForAccount { get; set; }
        public bool ShowImportDetails { get; set; }
        public bool MarksContainerNumber { get; set; }
        public bool KindOfPackages { get; set; }
        #endregion
        public bool WarnOnNegativeStock { get; set; }
        public bool UseCRDR { get; set; }

        /// <summary>
        /// Default account ids are non-nullable and read as Guid.Empty when unset; TaxAccountId
        /// alone may be null.
        /// </summary>
        public Guid DefaultPurchaseAccountId { get; set; }
        public Guid DefaultDiscountAccountId { get; set; }
        public Guid DefaultRoundOffAccountId { get; set; }
        public Guid? TaxAccountId { get; set; }

        public bool EnablePurchaseAccountSelection { get; set; }
        public bool EnableBrokerSelection { get; set; }


        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }


    }
}
