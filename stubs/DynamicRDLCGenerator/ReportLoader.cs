// Stands in for DynamicRDLCGenerator's ReportLoader: instead of generating an RDLC layout, it hands
// a ReportProperty's table (its configured columns, in order, with their alignment) and its title,
// filter lines and footer to the ReportViewer stand-in, which shows them as headings and a table.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Hosp.Reports;
using Microsoft.Reporting.WinForms;

namespace DynamicRDLCGenerator
{
    public class ReportLoader
    {
        /// <summary>
        /// Replaces the viewer's data sources with the report's. The table is copied, so the
        /// caller may dispose its own afterwards; call RefreshReport to show it.
        /// </summary>
        public void LoadReport(ReportViewer reportViewer, ReportProperty reportProperty)
        {
            reportViewer.LocalReport.DataSources.Clear();

            DataTable header = new DataTable("DataSetReportHeader");
            header.Columns.Add("ReportTitle", typeof(string));
            header.Columns.Add("PageTitle", typeof(string));
            header.Columns.Add("FilterLine1", typeof(string));
            header.Columns.Add("FilterLine2", typeof(string));
            header.Columns.Add("PageFooter", typeof(string));
            header.Rows.Add(reportProperty.ReportTitle, reportProperty.PageTitle, reportProperty.FilterLine1, reportProperty.FilterLine2, reportProperty.PageFooter);
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("DataSetReportHeader", header));

            DataTable rows = new DataTable("DataSet1");
            DataTable source = reportProperty.SourceTable;
            if (source != null)
            {
                List<ReportColumns> settings = reportProperty.ReportColumnSettings ?? new List<ReportColumns>();
                List<DataColumn> columns = settings.Count == 0
                    ? source.Columns.Cast<DataColumn>().ToList()
                    : settings.Where(s => s != null && source.Columns.Contains(s.ColumnName)).Select(s => source.Columns[s.ColumnName]).ToList();
                foreach (DataColumn column in columns)
                {
                    DataColumn copy = rows.Columns.Add(column.ColumnName, column.DataType);
                    copy.Caption = column.Caption;
                    ReportColumns setting = settings.FirstOrDefault(s => s != null && s.ColumnName == column.ColumnName);
                    if (setting != null)
                    {
                        // Read by the viewer stand-in to right-align the column.
                        copy.ExtendedProperties["IsRightAlign"] = setting.IsRightAlign;
                    }
                }
                foreach (DataRow row in source.Rows)
                {
                    rows.Rows.Add(columns.Select(c => row[c]).ToArray());
                }
            }
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("DataSet1", rows));
        }
    }
}
