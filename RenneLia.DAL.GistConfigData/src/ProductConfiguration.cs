/*
 * Product settings for one business: switches for batches, expiry, deals, colour, size, warranty,
 * negative stock, PTR and serial numbers. It also holds a batch caption text and a short code for
 * rate selection.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System;
    
    public class ProductConfiguration
    {
        public System.Guid BusinessId { get; set; }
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
        /// Several switches are nullable bools with a third, unset state, so callers should handle
        /// null explicitly instead of assuming false.
        /// </summary>
        public Nullable<bool> ShowBag { get; set; }
        public Nullable<bool> ShowBardana { get; set; }
        public bool ShowWarranty { get; set; }
        public bool AllowNegativeStock { get; set; }
        public Nullable<bool> MultipleSalesRate { get; set; }
        public Nullable<bool> ShowAllowPurSales { get; set; }
        public Nullable<bool> ShowReOrderLevel { get; set; }
        public Nullable<bool> ShowMinimumQuantity { get; set; }
        public Nullable<bool> ShowUnitConversation { get; set; }
        /// <summary>
        /// ShowComposition is a nullable long, not a bool like its neighbours, so it can hold more
        /// than on or off.
        /// </summary>
        public Nullable<long> ShowComposition { get; set; }
        public Nullable<bool> AllowMultipleAlias { get; set; }
        public Nullable<bool> EnableProductAttributes { get; set; }
        public bool BuyerWiseProductDiscount { get; set; }
        public short ProductRateSelectionMethod { get; set; }
        public bool EnablePTR { get; set; }
        public bool EnableSerialNumber { get; set; }
    
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
    }
}
