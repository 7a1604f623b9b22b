/*
 * Extra product settings: category, purchase and sales flags, stock thresholds, rate selection
 * method and warranty, with the product's serial numbers carried as ProductBatchSerialEntity
 * items.
 */
using System;
using System.Collections.Generic;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class ProductAdvanceEntity
    {
        public Guid? CategoryId { get; set; }
        public string CategoryName { get; set; }
        public bool AllowPurchase { get; set; }
        public bool AllowSales { get; set; }
        public bool EnableSerialNumber { get; set; }
        public decimal MinimumStock { get; set; }
        public decimal ReorderLevel { get; set; }
        public Int16 ProductRateSelectionMethod { get; set; }
        public Int16? WarrantyTypeId { get; set; }
        public string WarrantyName { get; set; }
        public string ProductName { get; set; }
        public Guid ProductId { get; set; }
        /// <summary>
        /// Null until assigned, because nothing here creates the list.
        /// </summary>
        public List<ProductBatchSerialEntity> Serials { get; set; }
    }
}
