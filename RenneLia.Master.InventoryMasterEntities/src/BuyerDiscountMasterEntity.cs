/*
 * Buyer discount data: BuyerDiscountEntity links an account and a numeric buyer type to an
 * optional discount, and BuyerProductDiscountEntity holds one product's batch, group, code and
 * rate fields with an optional discount percentage.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class BuyerDiscountEntity : InventoryBaseEntity
    {
        public Guid AccountId { get; set; }
        public Guid BusinessId { get; set; }
        public Int16 BuyerTypeId { get; set; }
        public string AccountName { get; set; }
        public string BuyerTypeName { get; set; }
        /// <summary>
        /// Nullable, so a discount that was never set is kept apart from a discount of 0.
        /// </summary>
        public Nullable<decimal> Discount { get; set; }
    }

    public class BuyerProductDiscountEntity
    {
        public string ProductName { get; set; }
        public string BatchNumber { get; set; }
        public string GroupName { get; set; }
        public string MFDName { get; set; }
        public string CategoryName { get; set; }
        public string ProductCode { get; set; }
        public decimal PurchaseRate { get; set; }
        public decimal BulkPurchaseRate { get; set; }
        public decimal SalesRate { get; set; }
        /// <summary>
        /// SalesRateB and SalesRateC are nullable while SalesRate is not, so only the first sales
        /// rate always holds a value, 0 when unset.
        /// </summary>
        public decimal? SalesRateB { get; set; }
        public decimal? SalesRateC { get; set; }
        public decimal BulkSalesRate { get; set; }
        public Guid ProductId { get; set; }
        public Guid GroupId { get; set; }
        public decimal? DiscountPercentage { get; set; }
    }
}
