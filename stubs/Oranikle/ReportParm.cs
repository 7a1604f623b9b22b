// Stands in for Oranikle.ReportDesigner.ReportParm, a report parameter the designer offers to new
// layouts (DesignerForm.DefaultParameters).
namespace Oranikle.ReportDesigner
{
    public class ReportParm
    {
        public ReportParm(string name)
        {
            Name = name;
            DataType = "String";
        }

        public string Name { get; }

        public bool AllowBlank { get; set; }

        public bool AllowNull { get; set; }

        /// <summary>
        /// The RDL data type name, "String" unless set.
        /// </summary>
        public string DataType { get; set; }
    }
}
