    namespace RenneLia.ReportForms.Lists
    {
        partial class frmPhysicalStockList
        {
            private System.ComponentModel.IContainer components = null;

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            private void InitializeComponent()
            {
                this.SuspendLayout();
                // 
                // frmPhysicalStockList
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1255, 654);
                this.Name = "frmPhysicalStockList";
                this.Text = "Physical Stock List";
                this.Title = "Physical Stock List";
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProductList_FormClosed);
                this.ResumeLayout(false);
            }

            #endregion
        }
    }
