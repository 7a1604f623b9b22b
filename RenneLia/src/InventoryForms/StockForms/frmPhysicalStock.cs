/*
 * Hosts the physical stock entry control in a form and turns the control's save and close events
 * into form behaviour. After a save, the form either closes or clears for the next entry,
 * depending on CloseAfterSave. A close request from the control closes the form with the control's
 * result. Toolbar buttons clear the entry or open the product window, and the list action opens
 * the physical stock list window. When the form closes, it reports its window instance back to
 * WindowManager.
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
    public class frmPhysicalStock : BaseEntryFormWrapper
    {
        #region VARIABLE DECLRATION
        /// <summary>
        /// Set only when the Product button opens the product window; kept so the save handler can
        /// detach itself from that same form.
        /// </summary>
        private frmProduct productForm;
        private InventoryControls.StockVouchers.ctlPhysicalStock physicalStockControl;
        #endregion
        #region DESIGNER CODE

        private System.ComponentModel.IContainer components;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbNewEntry;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProduct;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPhysicalStock));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNewEntry = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProduct = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 610);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 44);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(827, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 55);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 555);
            this.pnlMain.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewEntry,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.tsbProduct});
            this.toolStrip1.Location = new System.Drawing.Point(19, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(142, 25);
            this.toolStrip1.TabIndex = 35;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNewEntry
            // 
            this.tsbNewEntry.AutoToolTip = false;
            this.tsbNewEntry.BackColor = System.Drawing.SystemColors.Info;
            this.tsbNewEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNewEntry.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewEntry.Image")));
            this.tsbNewEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewEntry.Name = "tsbNewEntry";
            this.tsbNewEntry.Size = new System.Drawing.Size(65, 22);
            this.tsbNewEntry.Text = "&New Entry";
            this.tsbNewEntry.Click += new System.EventHandler(this.tsbNewEntry_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProduct
            // 
            this.tsbProduct.AutoToolTip = false;
            this.tsbProduct.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbProduct.Image")));
            this.tsbProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProduct.Name = "tsbProduct";
            this.tsbProduct.Size = new System.Drawing.Size(53, 22);
            this.tsbProduct.Text = "&Product";
            this.tsbProduct.Click += new System.EventHandler(this.tsbProduct_Click);
            // 
            // frmPhysicalStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmPhysicalStock";
            this.Text = "Physical Stock";
            this.Title = "Physical Stock";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPhysicalStock_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPhysicalStock_KeyDown);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }


        #endregion

        #region CONSTRUCTOR
        public frmPhysicalStock()
        {
            InitializeComponent();

            // Built after InitializeComponent because pnlMain must already exist to receive it;
            // Fill docking makes the control follow the panel's size.
            physicalStockControl = new InventoryControls.StockVouchers.ctlPhysicalStock();
            physicalStockControl.ControlCloseEvent += new EventHandler<WindowCloseEventArgs>(ctlPhysicalControl_ControlCloseEvent);
            physicalStockControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(ctlPhysicalControl_SaveAccountEvent);
            pnlMain.Controls.Add(physicalStockControl);
            physicalStockControl.Dock = DockStyle.Fill;

            CanClear = true;
            CanDelete = false;
            CanSearch = false;
            CanList = true;
            CanPrint = false;
        }

        
 

        /// <summary>
        /// Clears the hosted control before the base form's own clearing, so both a New Entry click
        /// and the save-without-close path reset the control.
        /// </summary>
        protected override void ClearInput()
        {
            physicalStockControl.ClearInput();
            base.ClearInput();
        }
        void ctlPhysicalControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // The control's answer becomes the form's DialogResult before any Close, so a caller
            // reading DialogResult afterwards sees the save outcome.
            DialogResult = e.DialogAnswer;
            if (CloseAfterSave)
            {
                Close();
            }
            else
            {
                ClearInput();
            }
        }

        void ctlPhysicalControl_ControlCloseEvent(object sender, WindowCloseEventArgs e)
        {
            DialogResult = e.Result;
            Close();
        }
        #endregion

        #region FUNCTION POINTS
        private void frmPhysicalStock_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.Physical_Stock);
        }

        private void tsbNewEntry_Click(object sender, EventArgs e)
        {
            ClearInput();
        }
        
        private void tsbProduct_Click(object sender, EventArgs e)
        {
            productForm = (frmProduct)WindowManager.OpenWindow(WindowManager.WindowInstances.Product, true, false);
            // This subscription is meant to last for one save of the product form, because
            // productForm_SaveAccountEvent removes it again.
            productForm.SaveProductEvent += new EventHandler<SaveEventArgs>(productForm_SaveAccountEvent);
        }

        void productForm_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            // A new delegate over the same target and method compares equal to the one added on
            // click, so this removes that handler.
            productForm.SaveProductEvent -= new EventHandler<SaveEventArgs>(productForm_SaveAccountEvent);
        }

        protected override void List()
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Physical_Stock_List, true, false);
            base.List();
        }
        #endregion

        /// <summary>
        /// Passes the id straight to the hosted control, which does the actual loading into its
        /// fields.
        /// </summary>
        public void LoadPhysicalStock(Guid physicalId)
        {
            physicalStockControl.LoadPhysicalStock(physicalId);
        }

        private void frmPhysicalStock_KeyDown(object sender, KeyEventArgs e)
        {
        }        
    }
}
