// Stands in for ReportViewer's RenderingComplete and SubreportProcessing events: their delegates
// and argument classes.
using System;

namespace Microsoft.Reporting.WinForms
{
    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    public class RenderingCompleteEventArgs : EventArgs
    {
        internal RenderingCompleteEventArgs(Exception exception)
        {
            Exception = exception;
        }

        /// <summary>
        /// The error that stopped the rendering, or null when it succeeded.
        /// </summary>
        public Exception Exception { get; private set; }
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(ReportParameterInfoCollection parameters)
        {
            Parameters = parameters;
            DataSources = new ReportDataSourceCollection();
        }

        /// <summary>
        /// The values of the parent row the subreport is shown for.
        /// </summary>
        public ReportParameterInfoCollection Parameters { get; private set; }

        /// <summary>
        /// The handler adds the subreport's rows here.
        /// </summary>
        public ReportDataSourceCollection DataSources { get; private set; }
    }
}
