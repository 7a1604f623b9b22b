// Stands in for ReportViewer's LocalReport: the report path, data sources, parameters and the
// SubreportProcessing event. The .rdlc at ReportPath is not read; the path only names the report.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly ReportViewer owner;
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        internal LocalReport(ReportViewer owner)
        {
            this.owner = owner;
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; set; }

        public ReportDataSourceCollection DataSources { get; private set; }

        /// <summary>
        /// Raised once for each row of the report's main data source while rendering, when a
        /// handler is attached; the handler's data sources are shown as further tables.
        /// </summary>
        public event SubreportProcessingEventHandler SubreportProcessing;

        /// <summary>
        /// Sets the parameters; one with the name of an earlier one replaces it.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                this.parameters.RemoveAll(p => p.Name == parameter.Name);
                this.parameters.Add(parameter);
            }
        }

        /// <summary>
        /// Renders the report again in the viewer that owns it.
        /// </summary>
        public void Refresh()
        {
            owner.Render();
        }

        internal IList<ReportParameter> Parameters
        {
            get { return parameters; }
        }

        internal bool HasSubreports
        {
            get { return SubreportProcessing != null; }
        }

        internal void OnSubreportProcessing(SubreportProcessingEventArgs e)
        {
            SubreportProcessingEventHandler handler = SubreportProcessing;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
