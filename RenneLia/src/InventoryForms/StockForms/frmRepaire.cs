/*
 * Hosts the repair request entry control in a form and reacts to its save and close events. It
 * closes after a save when CloseAfterSave is set, and otherwise clears the control for the next
 * request. Base-form hooks are forwarded to the control: ClearInput clears it, AfterSave asks it
 * to save, and List opens the repair list window. Toolbar buttons open the pending repairs and
 * sales windows, and closing the form reports it to WindowManager under the ProductRepairing
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.BaseForm;

namespace RenneLia.InventoryForms.StockForms
{
    public class frmRepaire : BaseEntryFormWrapper
    {
        #region DESIGNER CODE

        private System.ComponentModel.IContainer components;
        private InventoryControls.StockVouchers.ctlRepaire repaireControl;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CoreControls.UserControls.CustomToolStrip customToolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbRepairePending;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSales;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepaire));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.customToolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.tsbNew = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRepairePending = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSales = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.customToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.customToolStrip1);
            this.normalPanelFooter.Controls.SetChildIndex(this.customToolStrip1, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 42);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 578);
            this.pnlMain.TabIndex = 34;
            // 
            // customToolStrip1
            // 
            this.customToolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.customToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.customToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.toolStripSeparator2,
            this.tsbRepairePending,
            this.toolStripSeparator1,
            this.tsbSales});
            this.customToolStrip1.Location = new System.Drawing.Point(20, 2);
            this.customToolStrip1.Name = "customToolStrip1";
            this.customToolStrip1.Size = new System.Drawing.Size(240, 25);
            this.customToolStrip1.TabIndex = 33;
            this.customToolStrip1.Text = "customToolStrip1";
            // 
            // tsbNew
            // 
            this.tsbNew.AutoToolTip = false;
            this.tsbNew.BackColor = System.Drawing.SystemColors.Info;
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(35, 22);
            this.tsbNew.Text = "New";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRepairePending
            // 
            this.tsbRepairePending.AutoToolTip = false;
            this.tsbRepairePending.BackColor = System.Drawing.SystemColors.Info;
            this.tsbRepairePending.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRepairePending.Image = ((System.Drawing.Image)(resources.GetObject("tsbRepairePending.Image")));
            this.tsbRepairePending.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRepairePending.Name = "tsbRepairePending";
            this.tsbRepairePending.Size = new System.Drawing.Size(97, 22);
            this.tsbRepairePending.Text = "Repaire Pending";
            this.tsbRepairePending.Click += new System.EventHandler(this.tsbRepairePending_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSales
            // 
            this.tsbSales.AutoToolTip = false;
            this.tsbSales.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSales.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSales.Image = ((System.Drawing.Image)(resources.GetObject("tsbSales.Image")));
            this.tsbSales.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSales.Name = "tsbSales";
            this.tsbSales.Size = new System.Drawing.Size(84, 22);
            this.tsbSales.Text = "Sales Voucher";
            this.tsbSales.Click += new System.EventHandler(this.tsbSales_Click);
            // 
            // frmRepaire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.IsBusyToLoadCompany = false;
            this.Name = "frmRepaire";
            this.Text = "Repairing Request";
            this.Title = "Repairing Request";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRepaire_FormClosed);
            this.Load += new System.EventHandler(this.frmRepaire_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRepaire_KeyDown);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.customToolStrip1.ResumeLayout(false);
            this.customToolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }


        #endregion

        #region CONSTRUCTOR
        public frmRepaire()
        {
            InitializeComponent();

            CanList = true;

            // Added to pnlMain after InitializeComponent has created the panel; the two handlers
            // wired below decide whether a save ends the form or starts a new entry.
            repaireControl = new InventoryControls.StockVouchers.ctlRepaire();
            pnlMain.Controls.Add(repaireControl);
            repaireControl.Dock = DockStyle.Fill;
            repaireControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(repaireControl_SaveAccountEvent);
            repaireControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(repaireControl_ControlCloseEvent);
        }


        public void LoadRepaireEntry(Guid id)
        {
            repaireControl.LoadRepaireEntry(id);
        }

        void repaireControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            this.Close();

        }

        void repaireControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
            {
                Close();
            }
            else
            {
                // Unlike the ClearInput override, this path clears only the control and skips
                // base.ClearInput.
                repaireControl.ClearInput();
            }
        }



        #endregion

        protected override void ClearInput()
        {
            repaireControl.ClearInput();
            base.ClearInput();
        }


        /// <summary>
        /// The control's Save runs first, so any work the base AfterSave does comes after the
        /// control has saved.
        /// </summary>
        protected override void AfterSave()
        {
            repaireControl.Save();
            base.AfterSave();
        }

        protected override void List()
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Repaire_List);
            base.List();
        }
        private void frmRepaire_Load(object sender, EventArgs e)
        {
            // Gives the hosted control keyboard focus when the form first loads, so input goes
            // straight to the entry.
            repaireControl.Focus();
        }
        private void frmRepaire_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reported as ProductRepairing, the same instance the pending repairs form opens with
            // its Repaire button.
            WindowManager.WindowClosed(WindowManager.WindowInstances.ProductRepairing);
        }

        private void tsbRepairePending_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.RepairePending);
        }

        private void tsbSales_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales);
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            ClearInput();
        }

        private void frmRepaire_KeyDown(object sender, KeyEventArgs e)
        {
        }

    }
}
