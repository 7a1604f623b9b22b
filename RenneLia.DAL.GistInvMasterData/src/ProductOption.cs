/*
 * Holds per-product option settings: batch, expiry, color, size, rack and serial switches,
 * purchase and sales permissions, quantity display settings, warranty type and rate limits.
 * Product and ProductOption each hold a single reference to the other.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System;
    
    public class ProductOption
    {
        public System.Guid ProductId { get; set; }
        public bool MaintainBatch { get; set; }
        public bool ShowExpiry { get; set; }
        public bool MaintainColor { get; set; }
        public bool MaintainSize { get; set; }
        public bool RackWiseStock { get; set; }
        public short QuantityDecimalPlaces { get; set; }
        public string QuantityFormat { get; set; }
        public bool AllowPurchase { get; set; }
        public bool AllowSales { get; set; }
        public Nullable<short> WarrantyTypeId { get; set; }
        /// <summary>
        /// A Nullable&lt;bool&gt;, so null is a third state apart from false.
        /// </summary>
        public Nullable<bool> EnableProductAttributes { get; set; }
        public bool EnableSerialNumber { get; set; }
        public short ProductRateSelectionMethod { get; set; }
        /// <summary>
        /// Both are nullable, so either limit may be absent.
        /// </summary>
        public Nullable<decimal> MinSalesRate { get; set; }
        public Nullable<decimal> RateMargin { get; set; }
    
        public virtual Product Product { get; set; }
        public virtual WarrantyType WarrantyType { get; set; }
    }
}
