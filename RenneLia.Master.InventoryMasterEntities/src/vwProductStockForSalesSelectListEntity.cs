/*
 * Holds one product row for a sales select list: the product key, name and alias, a balance stock,
 * an optional sales unit with its name, the owning business and a quantity format string.
 */
using System;

namespace RenneLia.Master.InventoryMasterEntities
{
    public class vwProductStockForSalesSelectListEntity
    {
        public System.Guid ProductId { get; set; }
        public string ProductName { get; set; }

        public string Alias { get; set; }

        /// <summary>
        /// This is nullable, so a product with no stock figure stays apart from one whose stock is
        /// zero.
        /// </summary>
        public decimal? BalanceStock { get; set; }

        public Guid? SalesUnitId { get; set; }
        public string SalesUnitName { get; set; }
        public System.Guid BusinessId { get; set; }

        public string QuantityFormat { get; set; }
    }
}
