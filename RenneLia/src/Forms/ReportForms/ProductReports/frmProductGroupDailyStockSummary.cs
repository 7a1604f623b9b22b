/*
 * Shows one product group's stock movement day by day between a start and end date, with a running
 * closing stock and its purchase and sales values. A caller sets the group and dates through
 * LoadGroupDailyStock. The user can also pick another group with F6 or by clicking the group
 * label. Either way groupId and groupName are stored and RefreshReport runs. The load step fetches
 * the rows and the opening balance from ProductGroupReportBAL and fills in the running totals. The
 * completion step shows the opening balance, builds columns from the entity type and binds the
 * rows. Double-clicking a day, or the toolbar button, opens a related form for the same group.
 */
using System;
using System.Windows.Forms;
using RenneLia;
using RenneLia.CoreControls.BaseDialogs;
using RenneLia.Reports.BAL.InventoryReportsBL.ProductReportsBL;
using System.Collections.Generic;
using RenneLia.Reports.ListView.Entities;
using RenneLia.Common;
using System.ComponentModel;
using RenneLia.CoreControls.EventArguments;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Forms.ReportForms.ProductReports;
using BrightIdeasSoftware;
using RenneLia.Common.Settings;
using RenneLia.EventArguments;
using RenneLia.Controls;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessEntities;

namespace RenneLia.Forms.ReportForms.ProductReports
{
    public class frmProductGroupDailyStockSummary : BaseProductReportForm
    {
        #region Fields
        /// <summary>
        /// Picker shown by ShowProductGroupList; its double-click handler is attached there and
        /// removed on the first double click.
        /// </summary>
        ctlSelectList selectList;
        /// <summary>
        /// Group the report loads; set by LoadGroupDailyStock or the picker, and read by the load
        /// step and the ledger button.
        /// </summary>
        private Guid groupId;
        private string groupName;
        private ProductGroupReportBAL productGroupReportBAL;
        /// <summary>
        /// Rows of the last load: filled and given running totals in the load step, then bound in
        /// the completion step.
        /// </summary>
        private List<ProductGroupDailySummaryReportEntity> lstGroupDailySummary;
        private frmProductStockList productsStockSummaryForm;
        /// <summary>
        /// Stock before the start date, from the BAL's out parameter; the running balance starts
        /// from it and lblOpening shows it.
        /// </summary>
        private decimal openingBalance;
        private IContainer components;
        private BoldLabel lblGroupName;
        private BoldLabel lblOpening;
        private ToolStrip toolStrip1;
        private CustomToolStripButton tsbAllProductLedgerOfGroup;
        private ToolStripSeparator toolStripSeparator5;

        public frmProductGroupDailyStockSummary()
        {
            InitializeComponent();
            productGroupReportBAL = new ProductGroupReportBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Default filter only; LoadGroupDailyStock overwrites StartDate and EndDate with the
            // caller's dates.
            DateFilter = Enums.DateFilterTypeEnum.MonthStartToEnd;
            splitContainer1.Panel2Collapsed = true;
            // Hooked once here; cell text for each named column is set in
            // listControl_FormatCellEventArgs.
            ReportListViewControl.FormatCellEventArgs += new EventHandler<FormatCellEventArgs>(listControl_FormatCellEventArgs);
            ReportListViewControl.DoubleClickEventArgs += new EventHandler<ReportListviewDoubleClickEventArgs>(ReportListViewControl_DoubleClickEventArgs);
        }
        #endregion

        #region Methods
        public override void RefreshReport()
        {
            LoadReportAsync();
            base.RefreshReport();
        }

        void listControl_FormatCellEventArgs(object sender, FormatCellEventArgs e)
        {
            // Every row model is a ProductGroupDailySummaryReportEntity because the list is bound
            // to lstGroupDailySummary.
            ProductGroupDailySummaryReportEntity item = (ProductGroupDailySummaryReportEntity)((FormatRowEventArgs)e).Model;
            // Columns are matched by name, the same names the completion step relies on with
            // Columns["Dated"]; dates use the business date format and numbers use AmountFormat.
            if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "Dated")
            {
                ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.Dated.ToString(SettingVariables.Business.DateFormat);
                return;
            }
            else
            {
                // Each matched branch returns, so one call sets one cell; a column not named here
                // keeps the text the list view already gave it.
                if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "InwardStock")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.InwardStock.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "OutwardStock")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.OutwardStock.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "ClosingStock")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.ClosingStock.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "ClosingStockPurchaseValue")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.ClosingStockPurchaseValue.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "ClosingStockSalesValue")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.ClosingStockSalesValue.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "PurchaseRate")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "SalesRate")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
                else if (((System.Windows.Forms.ColumnHeader)e.Column).Name == "VoucherAmount")
                {
                    ((System.Windows.Forms.ListViewItem.ListViewSubItem)e.SubItem).Text = item.VoucherAmount.ToString(SettingVariables.Business.AmountFormat);
                    return;
                }
            }
        }

        void ReportListViewControl_DoubleClickEventArgs(object sender, ReportListviewDoubleClickEventArgs e)
        {
            // With no selected row, nothing opens.
            if (e.SelectedItem != null)
            {
                ProductGroupDailySummaryReportEntity reportData = e.SelectedItem.RowObject as ProductGroupDailySummaryReportEntity;
                // The filter runs from the financial year start to the clicked row's date, not
                // from the report's StartDate. Example: the row dated the 15th opens the stock
                // summary from year start to the 15th.
                productsStockSummaryForm = (frmProductStockList)WindowManager.OpenWindow
                    (WindowManager.WindowInstances.Product_Stock_Summary, true, false, new ProductStockSummaryInputFilterParams()
                    {
                        GroupId = reportData.GroupId, 
                        StartDate = GlobalVariables.YearStartDate,
                         EndDate = reportData.Dated
                    }, false);
            }
        }

        /// <summary>
        /// Load Product stock group daily summary.
        /// </summary>
        public void LoadGroupDailyStock(Guid groupId, string groupName, DateTime startDate, DateTime endDate)
        {
            // Stored before RefreshReport because the load step reads groupId, StartDate and
            // EndDate.
            this.groupId = groupId;
            this.groupName = groupName;
            StartDate = startDate;
            EndDate = endDate;
            // Same label text as in selectList_OnDoubleClick; the two must stay in step.
            lblGroupName.Text = string.Format("Group Name : {0}  [F6-Change Group]", this.groupName);
            RefreshReport();
        }

        /// <summary>
        /// Shows the Product group List.
        /// </summary>
        private void ShowProductGroupList()
        {
            selectList = ShowSelectList(ctlSelectList.TypeOfListEnum.ProductGroup);
            // Attached on each opening and removed in selectList_OnDoubleClick, so each opening
            // gets one handler.
            selectList.OnDoubleClick += new EventHandler<ListviewDoubleClickEventArgs>(selectList_OnDoubleClick);
        }

        /// <summary>
        /// handles the Selected combo list item select
        /// </summary>
        private void selectList_OnDoubleClick(object sender, ListviewDoubleClickEventArgs e)
        {
            // Unhooks first, matching the += in ShowProductGroupList, so one double click
            // refreshes only once.
            selectList.OnDoubleClick -= new EventHandler<ListviewDoubleClickEventArgs>(selectList_OnDoubleClick);
            HideSelectList(ListViewObject.OLVListControl);
            // A null selection just closes the picker and leaves the group and the report
            // unchanged.
            if (e.SelectedItem != null)
            {
                this.groupName = e.SelectedItem.Text;
                // The id comes from the Tag's text; Guid.Parse throws FormatException if that text
                // is not a GUID.
                this.groupId = Guid.Parse(e.Tag.ToString());
                lblGroupName.Text = string.Format("Group Name : {0}  [F6-Change Group]", this.groupName);
                RefreshReport();
            }
        }

        protected override void DoLoadReportAsyncRecords(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            openingBalance = 0;
            // Returns the group's rows for the dates and, through the out parameter, the stock
            // held before StartDate.
            lstGroupDailySummary = productGroupReportBAL.GetGroupStockDailySummary(groupId, StartDate, EndDate, out openingBalance);
            // With a null or empty list the totals are skipped, but the completion step still
            // shows openingBalance.
            if (lstGroupDailySummary != null && lstGroupDailySummary.Count > 0)
            {
                var _balance = openingBalance;

                // The balance accumulates in list order, so closing stock is right day by day only
                // if rows come ordered by Dated.
                for (int i = 0; i < lstGroupDailySummary.Count; i++)
                {
                    // Example: opening 100, day one inward 30 and outward 10 gives 120; day two
                    // inward 0 and outward 50 gives 70.
                    _balance += lstGroupDailySummary[i].InwardStock - lstGroupDailySummary[i].OutwardStock;
                    lstGroupDailySummary[i].ClosingStock = _balance;
                    // Values use the running balance times that row's own rates; 120 at purchase
                    // rate 2.5 gives 300.
                    lstGroupDailySummary[i].ClosingStockPurchaseValue = _balance * lstGroupDailySummary[i].PurchaseRate;
                    lstGroupDailySummary[i].ClosingStockSalesValue = _balance * lstGroupDailySummary[i].SalesRate;
                }
            }

            base.DoLoadReportAsyncRecords(sender, e);
        }

        protected override void LoadReportAsyncRecords_Completed(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Set even when the load failed; if the BAL call threw, the reset to 0 at the start of
            // the load step leaves 0 here.
            lblOpening.Text = String.Format("Opening Balance = {0}", openingBalance.ToString(SettingVariables.Business.AmountFormat));
            if (e.Error == null)
            {
                // Columns are regenerated from the entity type on each load, so the width below
                // must be set after this.
                Generator.GenerateColumns(ReportListViewControl.OLVListControl, typeof(ProductGroupDailySummaryReportEntity));
                ReportListViewControl.OLVListControl.RebuildColumns();
                ReportListViewControl.OLVListControl.ShowGroups = false;
                ReportListViewControl.OLVListControl.Columns["Dated"].Width = this.Width / 3;
                // Bound after the columns exist, so the named branches in
                // listControl_FormatCellEventArgs apply.
                ReportListViewControl.OLVListControl.SetObjects(lstGroupDailySummary);
                ReportListViewControl.OLVListControl.Focus();
            }
            base.LoadReportAsyncRecords_Completed(sender, e);
        }

        #endregion

        #region Events

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmProductGroupDailyStockSummary_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // Reports the close under ProductStockGroupDailySummary, the same key
            // frmProductGroupStockSummary opens this form with.
            WindowManager.WindowClosed(WindowManager.WindowInstances.ProductStockGroupDailySummary);
        }

        private void frmProductGroupDailyStockSummary_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 does the same as clicking the group label, as the label's text tells the user.
            if (e.KeyCode == Keys.F6)
            {
                ShowProductGroupList();
            }
        }

        public override void Print()
        {
            ListViewObject.ShowPrintPreview();
            base.Print();
        }

        /// <summary>
        /// Handles the click event of group name label.
        /// </summary>
        private void lblGroupName_Click(object sender, EventArgs e)
        {
            ShowProductGroupList();
        }

        private void tsbAllProductLedgerOfGroup_Click(object sender, EventArgs e)
        {
            frmProductLedgerSummary frmMain = (frmProductLedgerSummary)WindowManager.OpenWindow(WindowManager.WindowInstances.ProductLedgerSummary);
            // Passes the report's own StartDate and EndDate, unlike the row double click, which
            // starts at the year start.
            frmMain.LoadLedgerSummary(groupId, groupName, StartDate, EndDate);
        }
        #endregion

        #region Designer
        /// <summary>
        /// Besides layout, this wires the group label's Click, the button's Click and the form's
        /// KeyDown and FormClosedCompleted handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductGroupDailyStockSummary));
            this.lblGroupName = new RenneLia.CustomControls.BoldLabel();
            this.lblOpening = new RenneLia.CustomControls.BoldLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAllProductLedgerOfGroup = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelOpeningBalance.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Size = new System.Drawing.Size(1255, 549);
            this.splitContainer1.SplitterDistance = 375;
            // 
            // panelOpeningBalance
            // 
            this.panelOpeningBalance.Controls.Add(this.lblOpening);
            this.panelOpeningBalance.Controls.Add(this.lblGroupName);
            this.panelOpeningBalance.Size = new System.Drawing.Size(1253, 32);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupName.Location = new System.Drawing.Point(4, 5);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(35, 17);
            this.lblGroupName.TabIndex = 1;
            this.lblGroupName.Text = ".........";
            this.lblGroupName.Click += new System.EventHandler(this.lblGroupName_Click);
            // 
            // lblOpening
            // 
            this.lblOpening.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpening.AutoSize = true;
            this.lblOpening.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpening.Location = new System.Drawing.Point(588, 5);
            this.lblOpening.Name = "lblOpening";
            this.lblOpening.Size = new System.Drawing.Size(127, 17);
            this.lblOpening.TabIndex = 2;
            this.lblOpening.Text = "Opening Balance: 0.00";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAllProductLedgerOfGroup,
            this.toolStripSeparator5});
            this.toolStrip1.Location = new System.Drawing.Point(131, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(221, 25);
            this.toolStrip1.TabIndex = 39;
            this.toolStrip1.Text = "All Products Ledger (of Group)";
            // 
            // tsbAllProductLedgerOfGroup
            // 
            this.tsbAllProductLedgerOfGroup.AutoToolTip = false;
            this.tsbAllProductLedgerOfGroup.BackColor = System.Drawing.SystemColors.Info;
            this.tsbAllProductLedgerOfGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAllProductLedgerOfGroup.Image = ((System.Drawing.Image)(resources.GetObject("tsbAllProductLedgerOfGroup.Image")));
            this.tsbAllProductLedgerOfGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAllProductLedgerOfGroup.Name = "tsbAllProductLedgerOfGroup";
            this.tsbAllProductLedgerOfGroup.Size = new System.Drawing.Size(172, 22);
            this.tsbAllProductLedgerOfGroup.Text = "All Products Ledger (of Group)";
            this.tsbAllProductLedgerOfGroup.Click += new System.EventHandler(this.tsbAllProductLedgerOfGroup_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // frmProductGroupDailyStockSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Name = "frmProductGroupDailyStockSummary";
            this.Text = "Group Daily Stock Summary";
            this.Title = "Group Daily Stock Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmProductGroupDailyStockSummary_FormClosedCompleted);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductGroupDailyStockSummary_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelOpeningBalance.ResumeLayout(false);
            this.panelOpeningBalance.PerformLayout();
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
