// Stands in for ReportViewer's ReportDataSource and ReportDataSourceCollection: a named data set
// (a list, an ordered sequence or a DataTable) handed to the report.
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        /// <summary>
        /// The data set name the report layout binds to.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The rows: an IEnumerable of objects (read by their public properties) or a DataTable.
        /// </summary>
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }
}
