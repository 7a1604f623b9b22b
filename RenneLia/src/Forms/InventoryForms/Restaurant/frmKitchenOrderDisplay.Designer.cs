namespace RenneLia.Forms.InventoryForms.Restaurant
{
    partial class frmKitchenOrderDisplay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlOrders;
        private RenneLia.CustomControls.NormalPanel pnlItems;
        private RenneLia.CustomControls.BoldLabel lblOrder;
        private System.Windows.Forms.ListView listViewItems;
        private System.Windows.Forms.ColumnHeader colProduct;
        private System.Windows.Forms.ColumnHeader colQuantity;
        private System.Windows.Forms.ColumnHeader colRemarks;
        private System.Windows.Forms.ColumnHeader colStatus;
        private RenneLia.CustomControls.NormalButton btnPrintKOT;
        private System.Windows.Forms.Timer timerRefresh;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlOrders = new RenneLia.CustomControls.NormalPanel();
            this.pnlItems = new RenneLia.CustomControls.NormalPanel();
            this.lblOrder = new RenneLia.CustomControls.BoldLabel();
            this.listViewItems = new System.Windows.Forms.ListView();
            this.colProduct = new System.Windows.Forms.ColumnHeader();
            this.colQuantity = new System.Windows.Forms.ColumnHeader();
            this.colRemarks = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.btnPrintKOT = new RenneLia.CustomControls.NormalButton();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOrders
            // 
            this.pnlOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrders.Name = "pnlOrders";
            this.pnlOrders.TabIndex = 0;
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.listViewItems);
            this.pnlItems.Controls.Add(this.lblOrder);
            this.pnlItems.Controls.Add(this.btnPrintKOT);
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(900, 260);
            this.pnlItems.TabIndex = 1;
            // 
            // lblOrder
            // 
            this.lblOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(900, 24);
            this.lblOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewItems
            // 
            this.listViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProduct,
            this.colQuantity,
            this.colRemarks,
            this.colStatus});
            this.listViewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewItems.FullRowSelect = true;
            this.listViewItems.Name = "listViewItems";
            this.listViewItems.TabIndex = 0;
            this.listViewItems.View = System.Windows.Forms.View.Details;
            // 
            // colProduct
            // 
            this.colProduct.Text = "Item";
            this.colProduct.Width = 320;
            // 
            // colQuantity
            // 
            this.colQuantity.Text = "Qty";
            this.colQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colQuantity.Width = 80;
            // 
            // colRemarks
            // 
            this.colRemarks.Text = "Remarks";
            this.colRemarks.Width = 300;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 100;
            // 
            // btnPrintKOT
            // 
            this.btnPrintKOT.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnPrintKOT.Name = "btnPrintKOT";
            this.btnPrintKOT.Size = new System.Drawing.Size(900, 30);
            this.btnPrintKOT.TabIndex = 1;
            this.btnPrintKOT.Text = "Print &KOT";
            this.btnPrintKOT.Click += new System.EventHandler(this.btnPrintKOT_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 30000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // frmKitchenOrderDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pnlOrders);
            this.Controls.Add(this.pnlItems);
            this.Name = "frmKitchenOrderDisplay";
            this.Text = "Kitchen Order Display";
            this.Title = "Kitchen Order Display";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmKitchenOrderDisplay_FormClosed);
            this.Controls.SetChildIndex(this.pnlItems, 0);
            this.Controls.SetChildIndex(this.pnlOrders, 0);
            this.pnlItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
