using System;

namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// A row of table RestaurantTables.
    /// </summary>
    public class RestaurentTableEntity
    {
        public short TableId { get; set; }
        public Guid BusinessId { get; set; }
        public string TableName { get; set; }
    }
}
