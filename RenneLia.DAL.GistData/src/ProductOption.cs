/*
 * Holds per-product option flags keyed by ProductId: batch, expiry, colour, size and rack
 * tracking, purchase and sale permissions, warranty type, quantity formatting and rate limits.
 */
namespace RenneLia.DAL.GistData
{
    using System;
    
    public partial class ProductOption
    {
        public System.Guid ProductId { get; set; }
        public bool MaintainBatch { get; set; }
        public bool ShowExpiry { get; set; }
        public bool MaintainColor { get; set; }
        public bool MaintainSize { get; set; }
        public bool RackWiseStock { get; set; }
        /// <summary>
        /// QuantityDecimalPlaces and QuantityFormat are stored separately, so changing one does not
        /// update the other.
        /// </summary>
        public short QuantityDecimalPlaces { get; set; }
        public string QuantityFormat { get; set; }
        public bool AllowPurchase { get; set; }
        public bool AllowSales { get; set; }
        public Nullable<short> WarrantyTypeId { get; set; }
        public Nullable<bool> EnableProductAttributes { get; set; }
        public bool EnableSerialNumber { get; set; }
        public short ProductRateSelectionMethod { get; set; }
        /// <summary>
        /// MinSalesRate and RateMargin are nullable, so null (no value stored) stays distinct from
        /// zero.
        /// </summary>
        public Nullable<decimal> MinSalesRate { get; set; }
        public Nullable<decimal> RateMargin { get; set; }
    
        public virtual Product Product { get; set; }
    }
}
