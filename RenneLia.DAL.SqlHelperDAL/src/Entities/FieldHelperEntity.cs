namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// A column of a table or of a query result, for the report builder.
    /// </summary>
    public class FieldHelperEntity
    {
        public string TableName { get; set; }
        public string FieldName { get; set; }
        public string DataType { get; set; }
    }
}
