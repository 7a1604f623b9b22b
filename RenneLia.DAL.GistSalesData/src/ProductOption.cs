/*
 * Holds per-product switches for batch, expiry, colour, size, rack and serial tracking, plus
 * quantity format, purchase and sales permissions and rate limits. It is linked to its product
 * through ProductId.
 */
using System;

namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    public partial class ProductOption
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
        /// Nullable bool, so three states can be stored: true, false or unset.
        /// </summary>
        public Nullable<bool> EnableProductAttributes { get; set; }
        public bool EnableSerialNumber { get; set; }
        public short ProductRateSelectionMethod { get; set; }
        /// <summary>
        /// MinSalesRate and RateMargin are nullable, so a missing limit is null rather than 0.
        /// </summary>
        public Nullable<decimal> MinSalesRate { get; set; }
        public Nullable<decimal> RateMargin { get; set; }
    
        public virtual Product Product { get; set; }
        public virtual WarrantyType WarrantyType { get; set; }
    }
}
