/*
 * Shows the current business year's stock journals in a list view that fills the main panel. The
 * list is loaded on a background worker, which the constructor starts through RefreshReport.
 * DoLoadReportAsyncRecords fills the shared lstStockJournal field, and the completed handler
 * builds columns from StockJournalListEntity and binds that same field. Print reuses the field for
 * an RDLC preview. Double-clicking a row opens the stock journal window on that record and closes
 * this list, and its FormClosed handler reports the closing to WindowManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrightIdeasSoftware;

using Microsoft.Reporting.WinForms;

using RenneLia;
using RenneLia.Common;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.ReportControls;
using RenneLia.Reports.BAL.InventoryReportsBL.VoucherReportsBL;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.ReportForms.Lists
{
    public partial class frmStockJournalList : BaseReportForm
    {
        #region Member Declarations

        /// <summary>
        /// Set only on double-click, and holds the stock journal window opened for the chosen row.
        /// </summary>
        RenneLia.InventoryForms.frmStockJournal stockJournalForm;

        /// <summary>
        /// Written by the background load, then read by the completed handler and by Print. It
        /// stays null until a load has assigned it, which makes Print skip the preview.
        /// </summary>
        List<StockJournalListEntity> lstStockJournal;
        private ctlCustomObjectListViewControl listControl;

        #endregion Member Declarations

        #region Constructor

        public frmStockJournalList()
        {
            InitializeComponent();

            // The list control is built in code, so its events are wired here before the first
            // load starts.
            listControl = new ctlCustomObjectListViewControl();
            this.pnlMain.Controls.Add(listControl);
            this.listControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listControl.BindGroupEventArgs += new EventHandler<CreateGroupsEventArgs>(this.listControl_BindGroupEventArgs);
            this.listControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(this.listControl_FormatCellEventArgs);
            this.listControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(listControl_DoubleClickEventArgs);

            this.listControl.OLVListControl.ShowGroups = false;
            // Starts the first load from the constructor, so the list fills without any user
            // action.
            RefreshReport();
        }

        private void frmStockJournalList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Stock_Journal_List);
        }

        #endregion

        private void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            //format cell
            StockJournalListEntity data = (StockJournalListEntity)e.Model;
            // Only the Dated column is reformatted: its value is converted to a date and written
            // in the business's configured date format, while other cells keep their default text.
            if (e.Column.Name == "Dated")
            {
                e.SubItem.Text = Convert.ToDateTime(data.Dated).ToString(RenneLia.Common.Settings.SettingVariables.Business.DateFormat);
            }
        }

        private void listControl_BindGroupEventArgs(object sender, BrightIdeasSoftware.CreateGroupsEventArgs e)
        {
            foreach (var group in e.Groups)
            {
                int groupCount = 0;
                foreach (BrightIdeasSoftware.OLVListItem item in group.Items)
                {
                    groupCount++;
                    // Items whose text both starts and ends with the 0x12 control character are
                    // drawn bold, and they are still included in the count.
                    if (item.Text.StartsWith(Convert.ToChar(0x12) + "") && item.Text.EndsWith(Convert.ToChar(0x12) + ""))
                    {
                        item.Font = new System.Drawing.Font(item.Font, FontStyle.Bold);
                    }
                }
                // For example, a group headed Stock with 3 items becomes Stock..(count 3).
                group.Header = string.Format("{0}..(count {1})", group.Header, groupCount);
            }
        }

        #region Refresh Report

        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        #endregion

        #region PrintReport

        public override void Print()
        {
            // Without loaded records no preview opens, but base.Print still runs.
            if (lstStockJournal != null)
            {
                frmReportPreview frmReportPreview = (frmReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.ReportPreview, true, true, null, false);
                // The report definition is read from a ReportFiles folder beside the executable.
                // The data source name must match the dataset name inside
                // rptStockJournalList.rdlc.
                string reportPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "ReportFiles");
                reportPath = System.IO.Path.Combine(reportPath, "rptStockJournalList.rdlc");
                List<ReportDataSource> reportDataSource = new List<ReportDataSource>();
                reportDataSource.Add(new ReportDataSource("DataSetStockJournalList", lstStockJournal));

                frmReportPreview.ReportData(this.Title, reportPath, reportDataSource, null);
            }
            base.Print();

        }

        #endregion

        #region Async Load

        protected override void DoLoadReportAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Fetches every stock journal for the current user, business and year. An exception
            // thrown here reaches the completed handler as e.Error.
            lstStockJournal = new StockJournalReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetAllStockJournal();
            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the message is shown and the list keeps its previous contents, with no
            // column rebuild.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, this.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Columns are regenerated from the entity type on every successful load, before the
            // objects are bound.
            Generator.GenerateColumns(listControl.OLVListControl, typeof(StockJournalListEntity));
            listControl.OLVListControl.RebuildColumns();
            // When the worker succeeds, the completed handler binds whatever it left in the field.
            // An empty result shows an empty list.
            listControl.OLVListControl.SetObjects(lstStockJournal);
            this.listControl.Focus();
        }
        #endregion

        #region Navigation

        void listControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // The row's model is cast back to the entity. If it is null, nothing opens and the
            // list stays open.
            StockJournalListEntity selectedstockJournal = (StockJournalListEntity)e.SelectedItem.RowObject;
            if (selectedstockJournal != null)
            {
                stockJournalForm = (RenneLia.InventoryForms.frmStockJournal)WindowManager.OpenWindow(WindowManager.WindowInstances.Stock_Journal, true, false, null, false);
                stockJournalForm.LoadRecord(selectedstockJournal.JournalId);
                // Closing the list after opening the journal also fires FormClosed, which tells
                // WindowManager this window is gone.
                this.Close();
            }
        }
        #endregion
    }
}
