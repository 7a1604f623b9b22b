/*
 * Hosts a report list inside a form that loads its data on a BackgroundWorker. A constructor flag
 * chooses a TreeListView or a details-mode ListView to fill the main panel. Each date-range change
 * starts the worker again. The worker's DoWork, ProgressChanged and RunWorkerCompleted events are
 * passed on to this form's public events, so subclasses supply the loading and display code while
 * this class owns the worker's lifetime. Closing the form requests cancellation and detaches the
 * handlers.
 */
using BrightIdeasSoftware;
using RenneLia.BusinessEntities;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.Enums;
using RenneLia.CustomControls;

namespace RenneLia.BaseDialogs
{
    public partial class BaseListReportForm : BaseReportForm
    {

        /// <summary>
        /// Set only by the bool constructor and only when the tree option is chosen; otherwise it
        /// stays null, so callers must check which view exists.
        /// </summary>
        public BrightIdeasSoftware.TreeListView TreeListViewObject { get; private set; }

        public ListView ListViewObject { get; private set; }



        /// <summary>
        /// Passed the worker's sender and arguments unchanged; subscribers of the DoWork relay can
        /// reach the worker through sender to report progress or read CancellationPending.
        /// </summary>
        public event EventHandler<RunWorkerCompletedEventArgs> RunWorkerCompletedEventArgs;

        public event EventHandler<DoWorkEventArgs> DoWorkEventArgs;

        public event EventHandler<ProgressChangedEventArgs> ProgressChangedEventArgs;

        /// <summary>
        /// A request made while a run is still busy is dropped rather than queued, so a date change
        /// during loading does not trigger a second load.
        /// </summary>
        public void RunWorkerAsync()
        {
            if (!this.backgroundWorker1.IsBusy)
                this.backgroundWorker1.RunWorkerAsync();
        }
        public BaseListReportForm()
        {
            InitializeComponent();
            // Builds the worker here and wires all three relays, with cancellation and progress
            // reporting enabled so the DoWork subscriber may use both.
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerData_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerData_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerData_ProgressChanged);
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.OnDateRangeChange += BaseListReport_OnDateRangeChange;
        }

        void BaseListReport_OnDateRangeChange(object sender, FilterDateRangeEventArgs e)
        {
            RunWorkerAsync();
        }
        /// <summary>
        /// Runs the parameterless constructor first, so the worker and date-range hook exist before
        /// the list control is added to panelMain.
        /// </summary>
        public BaseListReportForm(bool isTreeviewControl)  : this()
        {
            if (isTreeviewControl)
            {
                TreeListViewObject = new BrightIdeasSoftware.TreeListView();
                panelMain.Controls.Add(TreeListViewObject);
                TreeListViewObject.Dock = DockStyle.Fill;
                TreeListViewObject.FullRowSelect = true;
                TreeListViewObject.Font = new Font(new FontFamily(this.Font.Name), 10);
            }
            else
            {
                ListViewObject = new ListView();
                panelMain.Controls.Add(ListViewObject);
                ListViewObject.View = View.Details;
                ListViewObject.FullRowSelect = true;
                ListViewObject.Dock = DockStyle.Fill;
                ListViewObject.Font = new Font(new FontFamily(this.Font.Name), 10);
            }
        }

        private void BackgroundWorkerData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.ProgressChangedEventArgs != null)
                this.ProgressChangedEventArgs(sender, e);
        }

        private void BackgroundWorkerData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(RunWorkerCompletedEventArgs!=null)
                this.RunWorkerCompletedEventArgs(sender,e);
        }

        /// <summary>
        /// Raised on the worker's thread, so DoWork subscribers must not touch controls directly;
        /// results should go through e.Result to the completed event.
        /// </summary>
        private void BackgroundWorkerData_DoWork(object sender, DoWorkEventArgs e)
        {
            if(this.DoWorkEventArgs!=null)
                this.DoWorkEventArgs(sender,e);
        }

        private void HideProgress()
        {
            this.progressBar1.Visible = false;
        }
        private void ShowProgress()
        {
            this.progressBar1.Visible = true;
        }


        private void treeListView_DoubleClick(object sender, EventArgs e)
        {
        }


        private void BaseReport_Enter(object sender, EventArgs e)
        {
            lblCurrentDate.Text = GlobalVariables.CurrentDate.ToLongDateString();
            // At most one view exists, so focus goes to whichever one the constructor built.
            if (TreeListViewObject != null)
                TreeListViewObject.Focus();
            else if (this.ListViewObject != null)
                this.ListViewObject.Focus();
        }

        private void BaseScreenReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.backgroundWorker1 != null)
            {
                // CancelAsync only sets CancellationPending; the work stops only if the DoWork
                // subscriber checks it, and with the handlers removed, a later completion is no
                // longer forwarded.
                this.backgroundWorker1.CancelAsync();
                this.backgroundWorker1.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerData_DoWork);
                this.backgroundWorker1.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerData_RunWorkerCompleted);
                this.backgroundWorker1.ProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerData_ProgressChanged);
            }
        }

        public override void SetProgress(string message, int value)
        {
            // With the bar's default Maximum of 100, a value of 40 shows the bar at 40, while 100
            // or more hides it and leaves Value unchanged.
            if (value >= this.progressBar1.Maximum)
                this.HideProgress();
            else
            {
                this.progressBar1.Value = value;
                this.ShowProgress();
            }
            base.SetProgress(message, value);
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            ShowHelp("");
        }

    }
}
