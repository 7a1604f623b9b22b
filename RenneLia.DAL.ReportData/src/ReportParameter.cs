/*
 * Describes one input of a report template: its name, data type through DataTypeId, DafaultValue,
 * an optional Query string, whether it shows on the UI or may be null, and its Sequence position.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class ReportParameter
    {
        public System.Guid ParameterId { get; set; }
        public System.Guid ReportId { get; set; }
        public string ParameterName { get; set; }
        public short DataTypeId { get; set; }
        public string DafaultValue { get; set; }
        public string Query { get; set; }
        public bool DisplayOnUI { get; set; }
        public bool AllowNull { get; set; }
        public short Sequence { get; set; }
    
        public virtual ReportDataType ReportDataType { get; set; }
        public virtual ReportTemplate ReportTemplate { get; set; }
    }
}
