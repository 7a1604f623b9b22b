// Designer part of ctlSelectBatchQty (batch, quantity and remark of a restaurant order line).
namespace RenneLia.RestaurantControls
{
    partial class ctlSelectBatchQty
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblProductName = new RenneLia.CustomControls.BoldLabel();
            this.listViewBatches = new RenneLia.CustomControls.GistListView();
            this.columnBatch = new System.Windows.Forms.ColumnHeader();
            this.columnGodown = new System.Windows.Forms.ColumnHeader();
            this.columnRate = new System.Windows.Forms.ColumnHeader();
            this.columnStock = new System.Windows.Forms.ColumnHeader();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.txtQuantity = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRemarks = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnOk = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductName.Location = new System.Drawing.Point(0, 0);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(420, 24);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listViewBatches
            // 
            this.listViewBatches.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewBatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnBatch,
            this.columnGodown,
            this.columnRate,
            this.columnStock});
            this.listViewBatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewBatches.Location = new System.Drawing.Point(0, 24);
            this.listViewBatches.Name = "listViewBatches";
            this.listViewBatches.Size = new System.Drawing.Size(420, 150);
            this.listViewBatches.TabIndex = 1;
            this.listViewBatches.UseCompatibleStateImageBehavior = false;
            this.listViewBatches.View = System.Windows.Forms.View.Details;
            this.listViewBatches.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewBatches_KeyDown);
            // 
            // columnBatch
            // 
            this.columnBatch.Text = "Batch";
            this.columnBatch.Width = 130;
            // 
            // columnGodown
            // 
            this.columnGodown.Text = "Godown";
            this.columnGodown.Width = 110;
            // 
            // columnRate
            // 
            this.columnRate.Text = "Rate";
            this.columnRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnRate.Width = 80;
            // 
            // columnStock
            // 
            this.columnStock.Text = "Stock";
            this.columnStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnStock.Width = 80;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.txtQuantity);
            this.pnlFooter.Controls.Add(this.txtRemarks);
            this.pnlFooter.Controls.Add(this.btnOk);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 174);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(420, 66);
            this.pnlFooter.TabIndex = 2;
            // 
            // txtQuantity
            // 
            this.txtQuantity.IsNumericOnlyField = true;
            this.txtQuantity.Label = "Quantity";
            this.txtQuantity.ShowLabel = true;
            this.txtQuantity.Location = new System.Drawing.Point(4, 6);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(100, 22);
            this.txtQuantity.TabIndex = 0;
            this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRemarks
            // 
            this.txtRemarks.Label = "Remarks";
            this.txtRemarks.ShowLabel = true;
            this.txtRemarks.Location = new System.Drawing.Point(110, 6);
            this.txtRemarks.MaxLength = 200;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(306, 22);
            this.txtRemarks.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(226, 32);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(322, 32);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlSelectBatchQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.listViewBatches);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.lblProductName);
            this.Name = "ctlSelectBatchQty";
            this.Size = new System.Drawing.Size(420, 240);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.BoldLabel lblProductName;
        private RenneLia.CustomControls.GistListView listViewBatches;
        private System.Windows.Forms.ColumnHeader columnBatch;
        private System.Windows.Forms.ColumnHeader columnGodown;
        private System.Windows.Forms.ColumnHeader columnRate;
        private System.Windows.Forms.ColumnHeader columnStock;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.ctlGistTextBox txtQuantity;
        private RenneLia.CustomControls.ctlGistTextBox txtRemarks;
        private RenneLia.CustomControls.SaveButton btnOk;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
