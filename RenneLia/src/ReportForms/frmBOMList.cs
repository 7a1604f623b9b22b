/*
 * Loads the bills of materials on the base form's worker and fills a plain ListView with six
 * columns, keeping each BOM's id in the row's Tag. Enter or a double-click opens the BOM master on
 * the selected id and listens for that window to close. The list reloads only when the window
 * closes with OK and an id. Progress moves from 20 to 60 to 100 through the load. Closing this
 * form reports the BOMList instance as closed to WindowManager.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia.BaseDialogs;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.ReportForms
{
    /// <summary>
    /// Lists the bills of materials; a chosen row opens in the BOM master for alteration, and
    /// the list reloads when that window closes after a save.
    /// </summary>
    public partial class frmBOMList : BaseListReportForm
    {
        #region Variables
        private ReadOnlyCollection<BOMMasterEntity> lstBOM;
        /// <summary>
        /// Holds the last opened master window so its close handler can be detached.
        /// </summary>
        private RenneLia.Forms.InventoryForms.MasterForms.frmBOMMaster bomForm;
        #endregion

        #region Constructor
        public frmBOMList()
            : base(false)
        {
            InitializeComponent();
            CanPrint = false;
            this.ListViewObject.DoubleClick += new EventHandler(ListViewObject_DoubleClick);
            this.ListViewObject.KeyDown += new KeyEventHandler(ListViewObject_KeyDown);
            this.DoWorkEventArgs += new EventHandler<DoWorkEventArgs>(frmBOMList_DoWorkEventArgs);
            this.RunWorkerCompletedEventArgs += new EventHandler<RunWorkerCompletedEventArgs>(frmBOMList_RunWorkerCompletedEventArgs);
            // The worker starts only after both handlers are attached, so the completed handler
            // cannot be missed.
            this.RunWorkerAsync();
            SetProgress(string.Empty, 20);
        }
        #endregion Constructor

        #region Load
        void frmBOMList_DoWorkEventArgs(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker and only assigns the list; all control work waits for the
            // completed handler.
            lstBOM = new BOMOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).List();
        }

        void frmBOMList_RunWorkerCompletedEventArgs(object sender, RunWorkerCompletedEventArgs e)
        {
            SetProgress(string.Empty, 60);
            if (lstBOM != null)
            {
                // Items and columns are both cleared so a reload does not duplicate them.
                ListViewObject.Items.Clear();
                ListViewObject.Columns.Clear();
                // Widths are a quarter of the form's width at the time the list is bound.
                ListViewObject.Columns.Add(new ColumnHeader() { Text = "BOM Name", Name = "BOMName", Width = base.Width / 4 });
                ListViewObject.Columns.Add(new ColumnHeader() { Text = "Finished Product", Name = "FinishProductName", Width = base.Width / 4 });
                ListViewObject.Columns.Add(new ColumnHeader() { Text = "Quantity", Name = "Quantity", Width = 100, TextAlign = HorizontalAlignment.Right });
                ListViewObject.Columns.Add(new ColumnHeader() { Text = "Unit", Name = "UnitName", Width = 100 });
                ListViewObject.Columns.Add(new ColumnHeader() { Text = "Godown", Name = "GodownName", Width = 150 });
                ListViewObject.Columns.Add(new ColumnHeader() { Text = "Active", Name = "IsActive", Width = 60 });
                foreach (BOMMasterEntity bom in lstBOM)
                {
                    ListViewItem item = new ListViewItem();
                    // The id kept here is parsed back from its text on double-click.
                    item.Tag = bom.BOMId;
                    item.Text = bom.BOMName;
                    item.SubItems.Add(bom.FinishProductName);
                    item.SubItems.Add(bom.Quantity.ToString());
                    item.SubItems.Add(bom.UnitName);
                    item.SubItems.Add(bom.GodownName);
                    item.SubItems.Add(bom.IsActive ? "Yes" : "No");
                    ListViewObject.Items.Add(item);
                }
                ListViewObject.Focus();
            }
            SetProgress(string.Empty, 100);
        }
        #endregion

        #region List Events
        void ListViewObject_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter takes the same path as a double-click.
            if (e.KeyCode == Keys.Return)
            {
                ListViewObject_DoubleClick(sender, e);
            }
        }

        void ListViewObject_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected row is opened, and only if it carries an id.
            if (ListViewObject.SelectedItems.Count > 0 && ListViewObject.SelectedItems[0].Tag != null)
            {
                Guid id = Guid.Parse(ListViewObject.SelectedItems[0].Tag.ToString());
                bomForm = (RenneLia.Forms.InventoryForms.MasterForms.frmBOMMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.BOMMaster, true);
                bomForm.LoadBOM(id);
                // The master closes itself after a save, which raises FormClosedCompleted.
                bomForm.CloseAfterSave = true;
                bomForm.FormClosedCompleted += new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(bomForm_FormClosedCompleted);
            }
        }

        void bomForm_FormClosedCompleted(object sender, RenneLia.EventArguments.WindowCloseEventArgs e)
        {
            // Detached first so reopening the master does not stack handlers; a new delegate on
            // the same method and target removes the old one.
            bomForm.FormClosedCompleted -= new EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(bomForm_FormClosedCompleted);
            // A close without OK or without an id leaves the list unchanged.
            if (e.Result == DialogResult.OK && e.Id != null)
            {
                RunWorkerAsync();
            }
        }
        #endregion

        #region On Close
        private void frmBOMList_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.BOMList);
        }
        #endregion
    }
}
