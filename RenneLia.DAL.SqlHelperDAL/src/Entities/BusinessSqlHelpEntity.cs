namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// A row of table BusinessType.
    /// </summary>
    public class BusinessSqlHelpEntity
    {
        public short BusinessTypeId { get; set; }
        public string BusinessTypeName { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
    }
}
