/*
 * Holds one report data type, a short id and a name, with the set of report parameters that use
 * it.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System.Collections.Generic;
    
    public partial class ReportDataType
    {
        public ReportDataType()
        {
            // Starting the set empty lets parameters be added to a new data type without a null
            // check.
            this.ReportParameters = new HashSet<ReportParameter>();
        }
    
        public short DataTypeId { get; set; }
        public string DataTypeName { get; set; }
    
        public virtual ICollection<ReportParameter> ReportParameters { get; set; }
    }
}
