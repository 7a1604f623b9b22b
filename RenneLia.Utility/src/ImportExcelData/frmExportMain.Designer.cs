namespace RenneLia.Utility.ImportExcelData
{
    partial class frmExportMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportMain));
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExportToAccess = new System.Windows.Forms.Button();
            this.btnGSTR3B = new System.Windows.Forms.Button();
            this.btnGSTR1 = new System.Windows.Forms.Button();
            this.btnGSTR4 = new System.Windows.Forms.Button();
            this.btnGSTR2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportExcel.Location = new System.Drawing.Point(249, 221);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(328, 37);
            this.btnExportExcel.TabIndex = 4;
            this.btnExportExcel.Text = "Vouchers/Masters Export To Excel";
            this.btnExportExcel.UseVisualStyleBackColor = true;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportFromExcel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(249, 331);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(328, 37);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExportToAccess
            // 
            this.btnExportToAccess.Enabled = false;
            this.btnExportToAccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportToAccess.Location = new System.Drawing.Point(249, 275);
            this.btnExportToAccess.Name = "btnExportToAccess";
            this.btnExportToAccess.Size = new System.Drawing.Size(328, 37);
            this.btnExportToAccess.TabIndex = 5;
            this.btnExportToAccess.Text = "Vouchers/Masters Export To MS Access";
            this.btnExportToAccess.UseVisualStyleBackColor = true;
            this.btnExportToAccess.Click += new System.EventHandler(this.btnExportToAccess_Click);
            // 
            // btnGSTR3B
            // 
            this.btnGSTR3B.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGSTR3B.Location = new System.Drawing.Point(249, 13);
            this.btnGSTR3B.Name = "btnGSTR3B";
            this.btnGSTR3B.Size = new System.Drawing.Size(328, 37);
            this.btnGSTR3B.TabIndex = 0;
            this.btnGSTR3B.Text = "GSTR3B";
            this.btnGSTR3B.UseVisualStyleBackColor = true;
            this.btnGSTR3B.Click += new System.EventHandler(this.btnGSTR3B_Click);
            // 
            // btnGSTR1
            // 
            this.btnGSTR1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGSTR1.Location = new System.Drawing.Point(249, 65);
            this.btnGSTR1.Name = "btnGSTR1";
            this.btnGSTR1.Size = new System.Drawing.Size(328, 37);
            this.btnGSTR1.TabIndex = 1;
            this.btnGSTR1.Text = "GSTR-1";
            this.btnGSTR1.UseVisualStyleBackColor = true;
            this.btnGSTR1.Click += new System.EventHandler(this.btnGSTR1_Click);
            // 
            // btnGSTR4
            // 
            this.btnGSTR4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGSTR4.Location = new System.Drawing.Point(249, 170);
            this.btnGSTR4.Name = "btnGSTR4";
            this.btnGSTR4.Size = new System.Drawing.Size(328, 37);
            this.btnGSTR4.TabIndex = 3;
            this.btnGSTR4.Text = "Generate Bulk EWaybill";
            this.btnGSTR4.UseVisualStyleBackColor = true;
            this.btnGSTR4.Click += new System.EventHandler(this.btnGSTR4_Click);
            // 
            // btnGSTR2
            // 
            this.btnGSTR2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGSTR2.Location = new System.Drawing.Point(249, 119);
            this.btnGSTR2.Name = "btnGSTR2";
            this.btnGSTR2.Size = new System.Drawing.Size(328, 37);
            this.btnGSTR2.TabIndex = 2;
            this.btnGSTR2.Text = "GSTR-2";
            this.btnGSTR2.UseVisualStyleBackColor = true;
            this.btnGSTR2.Click += new System.EventHandler(this.btnGSTR2_Click);
            // 
            // frmExportMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 393);
            this.Controls.Add(this.btnGSTR2);
            this.Controls.Add(this.btnGSTR4);
            this.Controls.Add(this.btnGSTR1);
            this.Controls.Add(this.btnGSTR3B);
            this.Controls.Add(this.btnExportToAccess);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExportExcel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Data";
            this.Load += new System.EventHandler(this.frmExportMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmExportMain_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnExportExcel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExportToAccess;
        private System.Windows.Forms.Button btnGSTR3B;
        private System.Windows.Forms.Button btnGSTR1;
        private System.Windows.Forms.Button btnGSTR4;
        private System.Windows.Forms.Button btnGSTR2;
    }
}
