/*
 * Holds one product row for a purchase select list: the product key, name and alias, a balance
 * stock, an optional purchase unit with its name, the owning business and a quantity format
 * string.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class vwProductStockForPurchaseSelectListEntity
    {
        public System.Guid ProductId { get; set; }
        public string ProductName { get; set; }

        public string Alias { get; set; }

        /// <summary>
        /// This is nullable, so a product with no stock figure stays apart from one whose stock is
        /// zero.
        /// </summary>
        public decimal? BalanceStock { get; set; }

        public Guid? PurchaseUnitId { get; set; }
        public string PurchaseUnitName { get; set; }
        public System.Guid BusinessId { get; set; }

        public string QuantityFormat { get; set; }
    }
}
