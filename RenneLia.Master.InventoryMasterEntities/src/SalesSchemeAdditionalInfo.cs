/*
 * Carries the scheme terms attached to one sales line item. It pairs the line's Guid with a scheme
 * Guid, holds discount and quantity figures named like those on SchemeMasterEntity, and can hold a
 * SchemeEntityForSales reference.
 */
namespace RenneLia.Master.InventoryMasterEntities
{
    public class SalesSchemeAdditionalInfo
    {
        public System.Guid SalesLineItemId { get; set; }

        public System.Guid SchemeId { get; set; }

        public decimal OnAmount { get; set; }

        public decimal FlatDiscountPercentage { get; set; }

        public decimal FlatDiscountAmount { get; set; }

        public decimal BuyXXQuantity1 { get; set; }

        public decimal BuyXXQuantity2 { get; set; }

        public decimal BuyXXQuantity3 { get; set; }

        public decimal GetXQuantity1 { get; set; }

        public decimal GetXDiscount { get; set; }

        /// <summary>
        /// Unlike GetXQuantity1, this quantity and GetProductId are nullable, so a line can hold no
        /// value for them.
        /// </summary>
        public decimal? GetXQuantity2 { get; set; }

        public System.Guid? GetProductId { get; set; }

        public SchemeEntityForSales SchemeMaster { get; set; }
    }
}
