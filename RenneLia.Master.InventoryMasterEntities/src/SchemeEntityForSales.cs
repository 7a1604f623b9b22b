/*
 * Sales scheme definition: a numeric scheme type, an optional group, category and manufacturer
 * scope, a date range, and separate quantity, amount and discount fields for the several offer
 * kinds, all of which are present on every scheme.
 */
using RenneLia.CommonEntities;
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class SchemeEntityForSales : InventoryBaseEntity
    {
        public Guid SchemeId { get; set; }
        public Int16 SchemeTypeId { get; set; }
        public Guid? GroupId { get; set; }
        public Guid? CategoryId { get; set; }
        public Guid? ManufacturerId { get; set; }
        public string SchemeName { get; set; }
        /// <summary>
        /// StartDate and EndDate are non-nullable, so an unset one holds DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        // flat
        public decimal FlatDiscountPercent { get; set; }
        // buy 10 get 1
        public decimal BuyXXQuantity1 { get; set; }
        public decimal GetXQuantity { get; set; }
        // buy 50 worth of products
        public decimal OnAmount { get; set; }
        public bool ApplicableOnTotalBill { get; set; }
        public decimal FlatDiscountAmount { get; set; }
        public decimal BuyXXQuantity2 { get; set; }
        public decimal GetXDiscount { get; set; }
        // buy 12 and get another product
        public decimal BuyXXQuantity3 { get; set; }
        /// <summary>
        /// Both are nullable, so a scheme can leave the free product and its quantity unset.
        /// </summary>
        public Guid? GetProductId { get; set; }
        public decimal? GetProductQuantity { get; set; }
        public bool IsActive { get; set; }
        public SchemeTypeEntity SchemeType { get; set; }
    }
}
