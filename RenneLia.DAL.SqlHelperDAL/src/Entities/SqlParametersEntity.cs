using System.Data;

namespace RenneLia.DAL.SqlHelperDAL.Entities
{
    /// <summary>
    /// One value of a parameterised query. ParameterName is written without the '@'; SqlHelperDAL
    /// adds it. A null Value is sent as DBNull.
    /// </summary>
    public class SqlParametersEntity
    {
        public string ParameterName { get; set; }
        public DbType DbType { get; set; }
        public object Value { get; set; }
    }
}
