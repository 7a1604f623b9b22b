/*
 * Per-business inventory settings: flags for batches, expiry, deals, color, size, warranty, PTR,
 * serial numbers, negative stock and buyer-wise discounts, the batch caption, and the default rate
 * selection method.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductConfigurationEntity
    {
        public Guid BusinessId { get; set; }
        public bool BatchAllowed { get; set; }
        public bool ExpiryDateAllowed { get; set; }
        public bool AllowDeal { get; set; }
        public bool ColorAllowed { get; set; }
        public bool SizeAllowed { get; set; }
        public string BatchCaption { get; set; }
        public bool WarnOnExpireSalesPurchase { get; set; }
        public bool SearchByProductCode { get; set; }
        public bool ShowMfd { get; set; }
        /// <summary>
        /// These nullable flags have three states, and null is neither true nor false, so reading
        /// code must decide how to treat it.
        /// </summary>
        public bool? ShowBag { get; set; }
        public bool? ShowBardana { get; set; }
        public bool? MultipleSalesRate { get; set; }
        public bool ShowWarranty { get; set; }
        public bool AllowNegativeStock { get; set; }
        public bool? ShowAllowPurSales { get; set; }
        public bool? ShowReOrderLevel { get; set; }
        public bool? ShowMinimumQuantity { get; set; }
        public bool? ShowUnitConversation { get; set; }
        public bool? AllowMultipleAlias { get; set; }
        public bool EnablePTR { get; set; }
        public bool EnableSerialNumber { get; set; }
        public bool BuyerWiseProductDiscount { get; set; }
        /// <summary>
        /// A short here, the same type as the Int16 ProductRateSelectionMethod on the product-level
        /// entities.
        /// </summary>
        public short ProductRateSelectionMethod { get; set; }
    }
}
