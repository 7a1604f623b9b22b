/*
 * Holds one column definition of a report template, tied to it by ReportId: the field named by
 * FieldName, its caption, grouping, sorting, totalling, aggregation, format, width, bold and
 * alignment flags, and its DisplayOrder position.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class ReportField
    {
        public System.Guid FieldId { get; set; }
        public System.Guid ReportId { get; set; }
        public string FieldName { get; set; }
        public string DisplayCaption { get; set; }
        public bool GroupBy { get; set; }
        public short AggregationType { get; set; }
        public bool ShowTotal { get; set; }
        public bool OrderBy { get; set; }
        public string Format { get; set; }
        public int Width { get; set; }
        public bool IsBold { get; set; }
        public bool DisplayOnReport { get; set; }
        public short DisplayOrder { get; set; }
        public bool IsRightAlign { get; set; }
    
        public virtual ReportTemplate ReportTemplate { get; set; }
    }
}
