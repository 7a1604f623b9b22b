/*
 * Hosts a retail point-of-sale entry control inside the base entry form, adds a footer toolbar
 * that opens related windows, and prints the saved invoice. The constructor builds the control in
 * code, rescales its children as its width changes, and listens for its save event. A save stores
 * the invoice id on the form and starts after-save printing. Print and PrintPreview later reuse
 * that id to open either the custom report viewer or the standard invoice preview, as settings
 * decide.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RenneLia;
using RenneLia.BaseForm;
using RenneLia.Common;
using System.Collections.Generic;
using RenneLia.EventArguments;
using RenneLia.ConfigurationForms;
using RenneLia.ReportForms.Invoices;
using RenneLia.MISUserControls;
using RenneLia.Common.Settings;
using RenneLia.Enums;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Common.Resources;

namespace RenneLia.InventoryForms.SalesForm
{
    /// <summary>
    /// POS - Point of Sales for Retail
    /// </summary>

    public class frmPOSSales : BaseEntryFormWrapper
    {
        /// <summary>
        /// Created in the constructor rather than the designer; its voucher types feed print
        /// configuration and after-save printing.
        /// </summary>
        private RenneLia.SalesUserControls.ctlPOSSales salesPOSControl;

        #region IniitializeWindow
        public frmPOSSales()
        {
            InitializeComponent();
            this.HideShortKeyActions = false;
            this.DonotCloseOnEscape = true;
            CanList = true;
            salesPOSControl = new RenneLia.SalesUserControls.ctlPOSSales();
            // Its layout spans a full-HD screen (1906 px); its parts are scaled to the width the window gives it.
            float laidOutWidth = salesPOSControl.Width;
            // The handler is attached before the control is added and docked, so the resize caused
            // by Fill docking already triggers scaling.
            salesPOSControl.SizeChanged += (s, e) =>
            {
                // The ratio is taken against the last width scaling was applied for. For example,
                // 1906 to 953 gives 0.5 and stores 953; a later 953 to 1906 gives 2.
                float ratio = salesPOSControl.Width / laidOutWidth;
                // A zero width (for instance when minimised) is skipped without storing it, so the
                // next real width is compared with the last nonzero one.
                if (salesPOSControl.Width == 0 || ratio == 1) return;
                laidOutWidth = salesPOSControl.Width;
                // Height is scaled by the same ratio as width, which keeps each child's
                // proportions.
                foreach (Control part in salesPOSControl.Controls) part.Scale(new SizeF(ratio, ratio));
            };
            pnlBody.Controls.Add(salesPOSControl);
            salesPOSControl.Dock = DockStyle.Fill;
            salesPOSControl.SaveSalesEvent += new EventHandler<SaveEventArgs>(SalesPOSControl_SaveSalesEvent);

        }
        #endregion
        #region Events
        private void TsbProduct_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Product);
        }

        private void TsbSales_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales);
        }

        private void TsbSalesReturn_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales_Return);
        }

        private void CbtnConfigPrint_Click(object sender, EventArgs e)
        {
            frmInvVoucherPrintConfig obj = (frmInvVoucherPrintConfig)WindowManager.OpenWindow(WindowManager.WindowInstances.InvVoucherPrintConfig, true, true);
            // Binds the configuration window to the voucher type currently chosen in the POS
            // control.
            obj.BindDetails(salesPOSControl.ParentVoucherTypeEnum, (short)salesPOSControl.SelectedVoucherTypeEnum);
        }
        private void TsbDuplicateSales_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.POSSales, true, false, null, true);
        }
        private void LoadPrintPreviewInvoice(bool preview)
        {
            // Id is set only by the save event, so nothing opens until a sale has been saved on
            // this form.
            if (this.Id != null)
            {
                // The custom viewer is used when the sales invoice report name matches the
                // configured custom invoice file; otherwise the standard preview is used.
                if (string.Equals(SettingVariables.Sales.InvoiceRdlcName, SettingVariables.SystemSettings.CustomSalesInvoiceFileName))
                {
                    ReportForms.frmCustomReportPreview custom = (ReportForms.frmCustomReportPreview)WindowManager.OpenWindow(WindowManager.WindowInstances.CustomReportViewer, true);
                    custom.ReportTitle = Path.GetFileNameWithoutExtension(SettingVariables.SystemSettings.CustomSalesInvoiceFileName);
                    // Converting the id through its string form lets Guid.Parse accept it whatever
                    // type it is stored as.
                    custom.ShowSalesInvoice(Guid.Parse(this.Id.Id.ToString()));
                }
                else
                {
                frmSalesInvoicePreview frmSalesInvoicePreview = (frmSalesInvoicePreview)WindowManager.OpenWindow(WindowManager.WindowInstances.SalesInvoicePreview);
                // The preview flag decides whether the invoice is shown for preview or sent to
                // print.
                frmSalesInvoicePreview.PrintInvoice(Guid.Parse(this.Id.Id.ToString()),preview);
                }
            }
            
        }
        protected override void PrintPreview()
        {
            LoadPrintPreviewInvoice(true);
            base.PrintPreview();
        }
        protected override void Print()
        {
            LoadPrintPreviewInvoice(false);
            base.Print();
        }
        private void SalesPOSControl_SaveSalesEvent(object sender, SaveEventArgs e)
        {
            // Stores the saved invoice id so that later Print and PrintPreview calls know which
            // invoice to load.
            this.Id = new IdValue { Id = e.Id };
            PrintAfterSave(salesPOSControl.ParentVoucherTypeEnum, (short)salesPOSControl.SelectedVoucherTypeEnum, salesPOSControl);
        }

        private void btnResetBillNumber_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.RegenrateSalesBillNumber);
        }

        private void btnNewSale_Click(object sender, EventArgs e)
        {
            // Only the POS control's input is cleared; the form's stored Id is kept, so printing
            // still targets the last saved sale.
            this.salesPOSControl.ClearInput();
        }
        protected override void List()
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Sales_Inventory_List);
            base.List();
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnNewSale;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tsbProduct;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSales;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton cbtnConfigPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSalesReturn;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbDuplicateSales;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnResetBillNumber;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the toolbar inside the inherited footer panel and places pnlBody as a Fill
        /// panel above it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPOSSales));
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewSale = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProduct = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDuplicateSales = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSales = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSalesReturn = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.cbtnConfigPrint = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnResetBillNumber = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 384);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1024, 34);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(596, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 55);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1024, 329);
            this.pnlBody.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewSale,
            this.toolStripSeparator1,
            this.tsbProduct,
            this.toolStripSeparator11,
            this.tsbDuplicateSales,
            this.toolStripSeparator3,
            this.tsbSales,
            this.toolStripSeparator4,
            this.tsbSalesReturn,
            this.toolStripSeparator9,
            this.toolStripSeparator8,
            this.cbtnConfigPrint,
            this.toolStripSeparator2,
            this.btnResetBillNumber});
            this.toolStrip1.Location = new System.Drawing.Point(12, 4);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(728, 25);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewSale
            // 
            this.btnNewSale.AutoToolTip = false;
            this.btnNewSale.BackColor = System.Drawing.SystemColors.Info;
            this.btnNewSale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNewSale.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnNewSale.Image = ((System.Drawing.Image)(resources.GetObject("btnNewSale.Image")));
            this.btnNewSale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewSale.Name = "btnNewSale";
            this.btnNewSale.Size = new System.Drawing.Size(68, 22);
            this.btnNewSale.Text = "New Sales";
            this.btnNewSale.Click += new System.EventHandler(this.btnNewSale_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProduct
            // 
            this.tsbProduct.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbProduct.Image")));
            this.tsbProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProduct.Name = "tsbProduct";
            this.tsbProduct.Size = new System.Drawing.Size(76, 22);
            this.tsbProduct.Text = "New Product";
            this.tsbProduct.Click += new System.EventHandler(this.TsbProduct_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDuplicateSales
            // 
            this.tsbDuplicateSales.AutoToolTip = false;
            this.tsbDuplicateSales.BackColor = System.Drawing.SystemColors.Info;
            this.tsbDuplicateSales.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDuplicateSales.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbDuplicateSales.Image = ((System.Drawing.Image)(resources.GetObject("tsbDuplicateSales.Image")));
            this.tsbDuplicateSales.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDuplicateSales.Name = "tsbDuplicateSales";
            this.tsbDuplicateSales.Size = new System.Drawing.Size(106, 22);
            this.tsbDuplicateSales.Text = "Duplicate Screen";
            this.tsbDuplicateSales.Click += new System.EventHandler(this.TsbDuplicateSales_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSales
            // 
            this.tsbSales.AutoToolTip = false;
            this.tsbSales.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSales.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSales.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbSales.Image = ((System.Drawing.Image)(resources.GetObject("tsbSales.Image")));
            this.tsbSales.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSales.Name = "tsbSales";
            this.tsbSales.Size = new System.Drawing.Size(121, 22);
            this.tsbSales.Text = "Sales Voucher [Main]";
            this.tsbSales.Click += new System.EventHandler(this.TsbSales_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSalesReturn
            // 
            this.tsbSalesReturn.AutoToolTip = false;
            this.tsbSalesReturn.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSalesReturn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSalesReturn.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbSalesReturn.Image = ((System.Drawing.Image)(resources.GetObject("tsbSalesReturn.Image")));
            this.tsbSalesReturn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSalesReturn.Name = "tsbSalesReturn";
            this.tsbSalesReturn.Size = new System.Drawing.Size(75, 22);
            this.tsbSalesReturn.Text = "Sales Return";
            this.tsbSalesReturn.Click += new System.EventHandler(this.TsbSalesReturn_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // cbtnConfigPrint
            // 
            this.cbtnConfigPrint.AutoToolTip = false;
            this.cbtnConfigPrint.BackColor = System.Drawing.SystemColors.Info;
            this.cbtnConfigPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cbtnConfigPrint.Image = ((System.Drawing.Image)(resources.GetObject("cbtnConfigPrint.Image")));
            this.cbtnConfigPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cbtnConfigPrint.Name = "cbtnConfigPrint";
            this.cbtnConfigPrint.Size = new System.Drawing.Size(92, 22);
            this.cbtnConfigPrint.Text = "Configure Print";
            this.cbtnConfigPrint.Click += new System.EventHandler(this.CbtnConfigPrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnResetBillNumber
            // 
            this.btnResetBillNumber.AutoToolTip = false;
            this.btnResetBillNumber.BackColor = System.Drawing.SystemColors.Info;
            this.btnResetBillNumber.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnResetBillNumber.Image = ((System.Drawing.Image)(resources.GetObject("btnResetBillNumber.Image")));
            this.btnResetBillNumber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnResetBillNumber.Name = "btnResetBillNumber";
            this.btnResetBillNumber.Size = new System.Drawing.Size(105, 22);
            this.btnResetBillNumber.Text = "Reset Bill Number";
            this.btnResetBillNumber.Click += new System.EventHandler(this.btnResetBillNumber_Click);
            // 
            // frmPOSSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 418);
            this.Controls.Add(this.pnlBody);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmPOSSales";
            this.Text = "Sales (POS/Retail)";
            this.Title = "Sales (POS/Retail)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
    
}
