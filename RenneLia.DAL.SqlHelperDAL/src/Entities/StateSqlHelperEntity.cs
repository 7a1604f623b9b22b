namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// A row of table States.
    /// </summary>
    public class StateSqlHelperEntity
    {
        public int StateId { get; set; }
        public string StateName { get; set; }
        public string Code { get; set; }
    }
}
