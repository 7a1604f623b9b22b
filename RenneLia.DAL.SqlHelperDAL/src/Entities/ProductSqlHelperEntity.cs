using System;

namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// A product offered in the product pick lists of sales and purchase: name, id, code (Alias),
    /// balance stock and unit, the columns those lists show.
    /// </summary>
    public class ProductSqlHelperEntity
    {
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public string Alias { get; set; }
        public decimal BalanceStock { get; set; }
        public string UnitName { get; set; }
        public string PUnitName { get; set; }
        public string SUnitName { get; set; }
    }
}
