/*
 * Per-product options: batch, expiry, color, size and rack-wise stock flags, quantity decimal
 * places and format, purchase and sales permissions, serial numbers, rate selection method and
 * warranty.
 */
using RenneLia.CommonEntities;
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductOptionEntity : InventoryBaseEntity
    {
        public Guid ProductId { get; set; }
        public bool MaintainBatch { get; set; }
        public bool ShowExpiry { get; set; }
        public bool MaintainColor { get; set; }
        public bool MaintainSize { get; set; }
        public bool RackWiseStock { get; set; }
        public short QuantityDecimalPlaces { get; set; }
        public string QuantityFormat { get; set; }
        public bool AllowPurchase { get; set; }
        public bool AllowSales { get; set; }
        public bool EnableSerialNumber { get; set; }
        public Int16 ProductRateSelectionMethod { get; set; }
        public Int16? WarrantyTypeId { get; set; }
        /// <summary>
        /// Declared virtual, so a derived type can override it, and WarrantyTypeId beside it is the
        /// nullable id.
        /// </summary>
        public virtual WarrantyTypeEntity WarrantyType { get; set; }
    }
}
