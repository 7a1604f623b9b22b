using System.Collections.Generic;

namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// A database table with its columns, for the report builder.
    /// </summary>
    public class TableHelperEntity
    {
        public string TableName { get; set; }
        public string AliasName { get; set; }
        public List<FieldHelperEntity> Fields { get; set; }
    }
}
