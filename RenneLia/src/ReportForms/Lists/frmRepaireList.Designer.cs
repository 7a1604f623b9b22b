    namespace RenneLia.ReportForms.Lists
    {
        partial class frmRepaireList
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
                // frmRepaireList
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(1255, 654);
                this.Name = "frmRepaireList";
                this.Text = "Repaire List";
                this.Title = "Repaire List";
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProductList_FormClosed);
                this.ResumeLayout(false);
            }

            #endregion
        }
    }
