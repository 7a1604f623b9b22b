/*
 * Shows the pending repairs control filling a maximized form, with toolbar buttons that open the
 * repair entry window and the sales voucher window through WindowManager. Unlike the repair entry
 * form, it subscribes to none of the control's save or close events. Closing the form only reports
 * the RepairePending instance to WindowManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.BaseDialogs;

namespace RenneLia.InventoryForms.StockForms
{
    public class frmRepairePending : BaseEntryForm
    {
        #region DESIGNER CODE

        private System.ComponentModel.IContainer components;
        private InventoryControls.StockVouchers.ctlRepairePending repairePendingControl;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CoreControls.UserControls.CustomToolStrip customToolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbRepairePending;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSales;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepairePending));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.customToolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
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
            this.tsbRepairePending,
            this.toolStripSeparator1,
            this.tsbSales});
            this.customToolStrip1.Location = new System.Drawing.Point(17, 3);
            this.customToolStrip1.Name = "customToolStrip1";
            this.customToolStrip1.Size = new System.Drawing.Size(152, 25);
            this.customToolStrip1.TabIndex = 34;
            this.customToolStrip1.Text = "customToolStrip1";
            // 
            // tsbRepairePending
            // 
            this.tsbRepairePending.AutoToolTip = false;
            this.tsbRepairePending.BackColor = System.Drawing.SystemColors.Info;
            this.tsbRepairePending.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRepairePending.Image = ((System.Drawing.Image)(resources.GetObject("tsbRepairePending.Image")));
            this.tsbRepairePending.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRepairePending.Name = "tsbRepairePending";
            this.tsbRepairePending.Size = new System.Drawing.Size(50, 22);
            this.tsbRepairePending.Text = "Repaire";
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
            // frmRepairePending
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmRepairePending";
            this.Text = "Repaire Pending";
            this.Title = "Repaire Pending";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRepairePending_FormClosed);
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
        public frmRepairePending()
        {
            InitializeComponent();
            HideShortKeyActions = true;
            repairePendingControl = new InventoryControls.StockVouchers.ctlRepairePending();
            pnlMain.Controls.Add(repairePendingControl);
            repairePendingControl.Dock = DockStyle.Fill;
            // Moves the control to the top of pnlMain's z-order, so no other child of the panel
            // covers it.
            repairePendingControl.BringToFront();
        }
        #endregion

        private void frmRepairePending_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.RepairePending);
        }

        private void tsbSales_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales);
        }

        private void tsbRepairePending_Click(object sender, EventArgs e)
        {
            // Opens the repair entry form, whose own Repaire Pending button leads back to this
            // window.
            WindowManager.OpenWindow(WindowManager.WindowInstances.ProductRepairing);
        }
    }
}
