/*
 * Hosts a sales man control, created at runtime, in an entry form, and adds a footer toolbar with
 * New, report and configuration buttons. The Delete, AfterSave, List and ClearInput overrides
 * forward to the control before running their base versions. List opens the shared selection
 * window bound to sales men. The control's save and close events set DialogResult, then close the
 * form or, when CloseAfterSave is off, clear the control for another entry. The report and
 * configuration buttons open other windows through WindowManager, and closing the form reports the
 * SalesMan instance to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia;
using RenneLia.CustomControls;
using RenneLia.BaseForm;
using RenneLia.BaseDialogs;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.BaseForm;
using InventoryControls;
using System.Drawing;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.EventArguments;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.CoreControls.UserControls;
using InventoryControls.SalesControls;


namespace RenneLia.InventoryForms
{
    public class frmSalesMan : BaseEntryFormWrapper
    {
        #region Designer

        private ctlSalesMan salesManControl;
        private System.ComponentModel.IContainer components;
        private NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private CustomToolStripButton tsbNewSalesMan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private CustomToolStripButton tsbSalesmanReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private CustomToolStripButton tsbConfig;

        #endregion

        #region Constructor

        public frmSalesMan()
        {
            InitializeComponent();
            CanPrint = false;
            CanSearch = false;
            CanPrint = false;
            CanList = true;
            CanDelete = true;
            CanClear = true;

            // Built here after InitializeComponent has created pnlMain; its events are hooked
            // before the control is docked and added to the panel.
            salesManControl = new ctlSalesMan { Visible = true };
            salesManControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(salesManControl_ControlCloseEvent);
            salesManControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(salesManControl_SaveAccountEvent);

            salesManControl.Dock = DockStyle.Fill;
            pnlMain.Controls.Add(salesManControl);
        }

        #endregion

        #region Methods

        #region Delete
        /// <summary>
        /// Deletes the current sales man.
        /// </summary>
        protected override void Delete()
        {
            // The control deletes its record before the base delete step runs.
            salesManControl.Delete();
            base.Delete();
        }
        #endregion

        #region Save
        /// <summary>
        /// Saves the current sales man.
        /// </summary>
        protected override void AfterSave()
        {
            // The control does the actual save inside the base form's after-save step.
            salesManControl.Save();
            base.AfterSave();
        }
        #endregion

        #region List
        /// <summary>
        /// Opens the sales man list.
        /// </summary>
        protected override void List()
        {
            // This is a direct cast, so a window of another type throws, and a null return makes
            // BindMaster fail.
            frmSelectMaster form = (frmSelectMaster)WindowManager.OpenWindow(WindowManager.WindowInstances.SelectMaster, true, false, null, false);
            form.BindMaster(frmSelectMaster.ListTypeEnum.SalesMan);

            base.List();
        }
        #endregion

        #region ClearInput
        /// <summary>
        /// Clears the input.
        /// </summary>
        protected override void ClearInput()
        {
            salesManControl.ClearInput();
            base.ClearInput();
        }

        #endregion

        /// <summary>
        /// Loads the sales man.
        /// </summary>
        /// <param name="salesManId">The sales man id.</param>
        public void LoadSalesMan(Guid salesManId)
        {
            // Passes the id straight to the control, which loads the record; focus is left to the
            // form's Enter handler.
            salesManControl.LoadSalesMan(salesManId);
        }

        void salesManControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
            {
                Close();
            }
            else
            {
                // Keeps the form open and empties the control so another sales man can be entered.
                salesManControl.ClearInput();
            }
        }

        void salesManControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            Close();
        }

        #endregion

        private void frmSalesMan_Enter(object sender, EventArgs e)
        {
            // Entering the form hands focus to the hosted control.
            salesManControl.Focus();
        }

        private void frmSalesMan_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.SalesMan);
        }

        private void tsbNewSalesMan_Click(object sender, EventArgs e)
        {
            // Calls this form's ClearInput override, so the control is cleared first and then the
            // base form.
            this.ClearInput();
        }

        private void tsbSalesmanReport_Click(object sender, EventArgs e)
        {
            // Opens the summary report window and leaves this entry form open.
            WindowManager.OpenWindow(WindowManager.WindowInstances.SalesManSummaryReport, true, false, null, false);
        }

        private void tsbConfig_Click(object sender, EventArgs e)
        {
            // Opens the configuration window through WindowManager with the same arguments the
            // report button uses.
            WindowManager.OpenWindow(WindowManager.WindowInstances.SalesManConfig, true, false, null, false);
        }




        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalesMan));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNewSalesMan = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSalesmanReport = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConfig = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 548);
            this.pnlMain.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewSalesMan,
            this.toolStripSeparator1,
            this.tsbSalesmanReport,
            this.toolStripSeparator2,
            this.toolStripSeparator3,
            this.tsbConfig});
            this.toolStrip1.Location = new System.Drawing.Point(19, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(348, 25);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNewSalesMan
            // 
            this.tsbNewSalesMan.AutoToolTip = false;
            this.tsbNewSalesMan.BackColor = System.Drawing.SystemColors.Info;
            this.tsbNewSalesMan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNewSalesMan.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbNewSalesMan.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewSalesMan.Image")));
            this.tsbNewSalesMan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewSalesMan.Name = "tsbNewSalesMan";
            this.tsbNewSalesMan.Size = new System.Drawing.Size(95, 22);
            this.tsbNewSalesMan.Text = "&New Sales Man";
            this.tsbNewSalesMan.Click += new System.EventHandler(this.tsbNewSalesMan_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSalesmanReport
            // 
            this.tsbSalesmanReport.AutoToolTip = false;
            this.tsbSalesmanReport.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSalesmanReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSalesmanReport.Image = ((System.Drawing.Image)(resources.GetObject("tsbSalesmanReport.Image")));
            this.tsbSalesmanReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSalesmanReport.Name = "tsbSalesmanReport";
            this.tsbSalesmanReport.Size = new System.Drawing.Size(102, 22);
            this.tsbSalesmanReport.Text = "Sales Man Report";
            this.tsbSalesmanReport.Click += new System.EventHandler(this.tsbSalesmanReport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbConfig
            // 
            this.tsbConfig.AutoToolTip = false;
            this.tsbConfig.BackColor = System.Drawing.SystemColors.Info;
            this.tsbConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConfig.Image = ((System.Drawing.Image)(resources.GetObject("tsbConfig.Image")));
            this.tsbConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConfig.Name = "tsbConfig";
            this.tsbConfig.Size = new System.Drawing.Size(90, 22);
            this.tsbConfig.Text = "Configurations";
            this.tsbConfig.Click += new System.EventHandler(this.tsbConfig_Click);
            // 
            // frmSalesMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmSalesMan";
            this.Text = "Sales Man";
            this.Title = "Sales Man";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSalesMan_FormClosed);
            this.Enter += new System.EventHandler(this.frmSalesMan_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
