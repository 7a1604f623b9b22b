// The base of the MIS windows: a report list with a chart under it, a title panel at the side and
// a footer; the rows load on a worker thread.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia.CoreControls.ChartControls;
using RenneLia.CoreControls.ReportControls;
using RenneLia.CustomControls;

namespace RenneLia.MISUserControls
{
    public class MISBaseForm : RenneLia.BaseWindow
    {
        private readonly BackgroundWorker backgroundWorkerLoadRecord;
        private readonly NormalProgressBar progressLoad;
        private bool closed;

        protected NormalPanel pnlLeft;
        protected NormalPanel pnlListMain;
        protected NormalPanel pnlFooter;
        protected NormalPanel pnlChart;
        protected BoldLabel boldLabel1;

        public MISBaseForm()
        {
            pnlFooter = new NormalPanel { Dock = DockStyle.Bottom, Height = 30, BorderStyle = BorderStyle.FixedSingle };
            pnlLeft = new NormalPanel { Dock = DockStyle.Right, Width = 110, BorderStyle = BorderStyle.FixedSingle };
            pnlListMain = new NormalPanel { Dock = DockStyle.Fill };
            pnlChart = new NormalPanel { Dock = DockStyle.Bottom, Height = 210 };
            boldLabel1 = new BoldLabel { Dock = DockStyle.Top, AutoSize = false, Height = 44 };
            progressLoad = new NormalProgressBar { Dock = DockStyle.Right, Width = 146, Visible = false };
            CustomObjectListViewControl = new ctlCustomObjectListViewControl { Dock = DockStyle.Fill };
            CustomChartControl = new CustomChart { Dock = DockStyle.Fill };
            pnlChart.Controls.Add(CustomChartControl);
            pnlListMain.Controls.Add(CustomObjectListViewControl);
            pnlListMain.Controls.Add(pnlChart);
            pnlLeft.Controls.Add(boldLabel1);
            pnlFooter.Controls.Add(progressLoad);
            Controls.Add(pnlListMain);
            Controls.Add(pnlLeft);
            Controls.Add(pnlFooter);
            DonotConfirmForClose = true;
            backgroundWorkerLoadRecord = new BackgroundWorker { WorkerSupportsCancellation = true };
            backgroundWorkerLoadRecord.DoWork += (s, e) => DoLoadReportAsyncRecords(s, e);
            backgroundWorkerLoadRecord.RunWorkerCompleted += (s, e) =>
            {
                progressLoad.Visible = false;
                // After the window closed, or when cancelled, the results are dropped.
                if (!closed && !e.Cancelled)
                    LoadReportAsyncRecords_Completed(s, e);
            };
            FormClosed += (s, e) =>
            {
                closed = true;
                backgroundWorkerLoadRecord.CancelAsync();
            };
        }

        protected ctlCustomObjectListViewControl CustomObjectListViewControl { get; set; }

        protected CustomChart CustomChartControl { get; set; }

        /// <summary>
        /// Runs DoLoadReportAsyncRecords on a worker thread (it must not touch controls), then
        /// LoadReportAsyncRecords_Completed on the UI thread; a call while loading is dropped.
        /// </summary>
        public void LoadReportAsync()
        {
            progressLoad.Style = ProgressBarStyle.Marquee;
            progressLoad.Visible = true;
            if (!backgroundWorkerLoadRecord.IsBusy)
                backgroundWorkerLoadRecord.RunWorkerAsync();
        }

        protected virtual void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
        }

        protected virtual void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
