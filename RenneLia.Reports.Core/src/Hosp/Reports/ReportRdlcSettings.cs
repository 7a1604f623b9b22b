/*
 * Holds plain settings for a tabular report: a source DataTable, report and page titles, two
 * filter lines, a footer, and per-column settings giving name, width and right alignment.
 */
using System.Collections.Generic;
using System.Data;

namespace Hosp.Reports
{
    public class ReportProperty
    {
        public DataTable SourceTable { get; set; }
        public string ReportTitle{ get; set; }

        public string PageTitle { get; set; }

        public string FilterLine1 { get; set; }

        public string FilterLine2 { get; set; }

        public string PageFooter { get; set; }

        public List<ReportColumns> ReportColumnSettings { get; set; }

        public ReportProperty()
		{
		}
	}

    public class ReportColumns
    {
        public string ColumnName { get; set; }
     
        public int ColumnWidth { get; set; }

        public bool IsRightAlign { get; set; }

        /// <summary>
        /// Fixed at 1 and has no setter, so every column reports the same height.
        /// </summary>
        public int ColumnHeight  { get { return 1; } }

        public ReportColumns()
		{
		}

    }
}
