/*
 * Holds a short numeric data type id together with its name.
 */
namespace ReportBuilder.Entities
{
    public class ReportDataTypeEntity
    {
        #region properties

        public short DataTypeId { get; set; }
        public string DataTypeName { get; set; }

        #endregion

    }
}
