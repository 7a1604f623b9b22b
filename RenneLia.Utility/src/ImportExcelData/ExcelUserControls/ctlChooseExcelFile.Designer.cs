namespace RenneLia.Utility.ImportExcelData.ExcelUserControls
{
    partial class ctlChooseExcelFile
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblStartColumn = new System.Windows.Forms.Label();
            this.lblStartRow = new System.Windows.Forms.Label();
            this.txtStartColumn = new System.Windows.Forms.TextBox();
            this.txtStartRow = new System.Windows.Forms.TextBox();
            this.cmbImportType = new System.Windows.Forms.ComboBox();
            this.lblWhatImporting = new System.Windows.Forms.Label();
            this.comboBoxSheets = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnChhoseFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblStartColumn);
            this.pnlHeader.Controls.Add(this.lblStartRow);
            this.pnlHeader.Controls.Add(this.txtStartColumn);
            this.pnlHeader.Controls.Add(this.txtStartRow);
            this.pnlHeader.Controls.Add(this.cmbImportType);
            this.pnlHeader.Controls.Add(this.lblWhatImporting);
            this.pnlHeader.Controls.Add(this.comboBoxSheets);
            this.pnlHeader.Controls.Add(this.label2);
            this.pnlHeader.Controls.Add(this.btnChhoseFile);
            this.pnlHeader.Controls.Add(this.label1);
            this.pnlHeader.Controls.Add(this.textBox1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(774, 152);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblStartColumn
            // 
            this.lblStartColumn.AutoSize = true;
            this.lblStartColumn.Location = new System.Drawing.Point(19, 123);
            this.lblStartColumn.Name = "lblStartColumn";
            this.lblStartColumn.Size = new System.Drawing.Size(67, 13);
            this.lblStartColumn.TabIndex = 11;
            this.lblStartColumn.Text = "Start Column";
            this.lblStartColumn.Visible = false;
            // 
            // lblStartRow
            // 
            this.lblStartRow.AutoSize = true;
            this.lblStartRow.Location = new System.Drawing.Point(19, 97);
            this.lblStartRow.Name = "lblStartRow";
            this.lblStartRow.Size = new System.Drawing.Size(54, 13);
            this.lblStartRow.TabIndex = 10;
            this.lblStartRow.Text = "Start Row";
            this.lblStartRow.Visible = false;
            // 
            // txtStartColumn
            // 
            this.txtStartColumn.Location = new System.Drawing.Point(126, 120);
            this.txtStartColumn.Name = "txtStartColumn";
            this.txtStartColumn.Size = new System.Drawing.Size(100, 20);
            this.txtStartColumn.TabIndex = 5;
            this.txtStartColumn.Visible = false;
            // 
            // txtStartRow
            // 
            this.txtStartRow.Location = new System.Drawing.Point(126, 94);
            this.txtStartRow.Name = "txtStartRow";
            this.txtStartRow.Size = new System.Drawing.Size(100, 20);
            this.txtStartRow.TabIndex = 4;
            this.txtStartRow.Visible = false;
            // 
            // cmbImportType
            // 
            this.cmbImportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbImportType.FormattingEnabled = true;
            this.cmbImportType.Items.AddRange(new object[] {
            "Products",
            "Buyers",
            "Suppliers",
            "DayBook"});
            this.cmbImportType.Location = new System.Drawing.Point(126, 67);
            this.cmbImportType.Name = "cmbImportType";
            this.cmbImportType.Size = new System.Drawing.Size(252, 21);
            this.cmbImportType.TabIndex = 3;
            this.cmbImportType.Visible = false;
            this.cmbImportType.SelectedIndexChanged += new System.EventHandler(this.cmbImportType_SelectedIndexChanged);
            // 
            // lblWhatImporting
            // 
            this.lblWhatImporting.AutoSize = true;
            this.lblWhatImporting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWhatImporting.Location = new System.Drawing.Point(19, 70);
            this.lblWhatImporting.Name = "lblWhatImporting";
            this.lblWhatImporting.Size = new System.Drawing.Size(81, 13);
            this.lblWhatImporting.TabIndex = 6;
            this.lblWhatImporting.Text = "Type of Data";
            this.lblWhatImporting.Visible = false;
            // 
            // comboBoxSheets
            // 
            this.comboBoxSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSheets.FormattingEnabled = true;
            this.comboBoxSheets.Location = new System.Drawing.Point(126, 40);
            this.comboBoxSheets.Name = "comboBoxSheets";
            this.comboBoxSheets.Size = new System.Drawing.Size(252, 21);
            this.comboBoxSheets.TabIndex = 2;
            this.comboBoxSheets.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Sheet";
            // 
            // btnChhoseFile
            // 
            this.btnChhoseFile.Location = new System.Drawing.Point(604, 12);
            this.btnChhoseFile.Name = "btnChhoseFile";
            this.btnChhoseFile.Size = new System.Drawing.Size(85, 23);
            this.btnChhoseFile.TabIndex = 1;
            this.btnChhoseFile.Text = "Choose File";
            this.btnChhoseFile.UseVisualStyleBackColor = true;
            this.btnChhoseFile.Click += new System.EventHandler(this.btnChhoseFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Excel File Path";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(126, 14);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(472, 20);
            this.textBox1.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ctlChooseExcelFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlChooseExcelFile";
            this.Size = new System.Drawing.Size(774, 152);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnChhoseFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxSheets;
        private System.Windows.Forms.Label lblWhatImporting;
        private System.Windows.Forms.ComboBox cmbImportType;
        private System.Windows.Forms.Label lblStartColumn;
        private System.Windows.Forms.Label lblStartRow;
        private System.Windows.Forms.TextBox txtStartColumn;
        private System.Windows.Forms.TextBox txtStartRow;
    }
}
