/*
 * Stores per-product switches for batches, expiry, colour, size, rack-wise stock, serial numbers
 * and permission to buy or sell, plus quantity formatting and rate limits, keyed by ProductId and
 * linked to one Product and an optional WarrantyType.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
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
        /// Unlike the other switches, EnableProductAttributes is a nullable bool, so it has a
        /// third, unset state.
        /// </summary>
        public Nullable<bool> EnableProductAttributes { get; set; }
        public bool EnableSerialNumber { get; set; }
        public short ProductRateSelectionMethod { get; set; }
        public Nullable<decimal> MinSalesRate { get; set; }
        public Nullable<decimal> RateMargin { get; set; }
    
        public virtual Product Product { get; set; }
        public virtual WarrantyType WarrantyType { get; set; }
    }
}
