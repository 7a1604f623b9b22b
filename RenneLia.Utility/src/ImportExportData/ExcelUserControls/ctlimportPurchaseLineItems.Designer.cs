namespace RenneLia.Utility.ImportExportData.ExcelUserControls
{
    partial class ctlImportPurchaseLineItems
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

        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.btnLoadFields = new System.Windows.Forms.Button();
            this.cmbSheets = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtColIndex = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRowIndex = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnChooseFile = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnSaveTemplate = new System.Windows.Forms.Button();
            this.txtTemplateName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.pnlFields = new System.Windows.Forms.Panel();
            this.lblTotalRows = new System.Windows.Forms.Label();
            this.cmbExcelField9 = new System.Windows.Forms.ComboBox();
            this.cmbExcelField8 = new System.Windows.Forms.ComboBox();
            this.cmbExcelField7 = new System.Windows.Forms.ComboBox();
            this.cmbExcelField6 = new System.Windows.Forms.ComboBox();
            this.cmbExcelField5 = new System.Windows.Forms.ComboBox();
            this.cmbExcelField4 = new System.Windows.Forms.ComboBox();
            this.cmbExcelField3 = new System.Windows.Forms.ComboBox();
            this.cmbExcelField2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbExcelField1 = new System.Windows.Forms.ComboBox();
            this.cmbFIeld9 = new System.Windows.Forms.ComboBox();
            this.cmbField8 = new System.Windows.Forms.ComboBox();
            this.cmbField7 = new System.Windows.Forms.ComboBox();
            this.cmbField6 = new System.Windows.Forms.ComboBox();
            this.cmbField5 = new System.Windows.Forms.ComboBox();
            this.cmbField4 = new System.Windows.Forms.ComboBox();
            this.cmbField3 = new System.Windows.Forms.ComboBox();
            this.cmbField2 = new System.Windows.Forms.ComboBox();
            this.cmbField1 = new System.Windows.Forms.ComboBox();
            this.btnShowData = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.btnLoadFields);
            this.pnlHeader.Controls.Add(this.cmbSheets);
            this.pnlHeader.Controls.Add(this.label6);
            this.pnlHeader.Controls.Add(this.label5);
            this.pnlHeader.Controls.Add(this.txtColIndex);
            this.pnlHeader.Controls.Add(this.label4);
            this.pnlHeader.Controls.Add(this.txtRowIndex);
            this.pnlHeader.Controls.Add(this.label2);
            this.pnlHeader.Controls.Add(this.btnChooseFile);
            this.pnlHeader.Controls.Add(this.label3);
            this.pnlHeader.Controls.Add(this.lblFilePath);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1247, 129);
            this.pnlHeader.TabIndex = 0;
            // 
            // btnLoadFields
            // 
            this.btnLoadFields.Location = new System.Drawing.Point(397, 91);
            this.btnLoadFields.Name = "btnLoadFields";
            this.btnLoadFields.Size = new System.Drawing.Size(89, 25);
            this.btnLoadFields.TabIndex = 14;
            this.btnLoadFields.Text = "Load Fields";
            this.btnLoadFields.UseVisualStyleBackColor = true;
            this.btnLoadFields.Visible = false;
            this.btnLoadFields.Click += new System.EventHandler(this.btnLoadFields_Click);
            // 
            // cmbSheets
            // 
            this.cmbSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSheets.FormattingEnabled = true;
            this.cmbSheets.Location = new System.Drawing.Point(139, 65);
            this.cmbSheets.Name = "cmbSheets";
            this.cmbSheets.Size = new System.Drawing.Size(346, 21);
            this.cmbSheets.TabIndex = 2;
            this.cmbSheets.SelectedIndexChanged += new System.EventHandler(this.comboBoxSheets_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Sheet";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(407, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Import Excel Data (Make Sure Excel File Is Closed Before To Proceed)";
            // 
            // txtColIndex
            // 
            this.txtColIndex.Location = new System.Drawing.Point(316, 94);
            this.txtColIndex.Name = "txtColIndex";
            this.txtColIndex.Size = new System.Drawing.Size(75, 20);
            this.txtColIndex.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(234, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Start Column";
            // 
            // txtRowIndex
            // 
            this.txtRowIndex.Location = new System.Drawing.Point(139, 92);
            this.txtRowIndex.Name = "txtRowIndex";
            this.txtRowIndex.Size = new System.Drawing.Size(75, 20);
            this.txtRowIndex.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Start Row";
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Location = new System.Drawing.Point(139, 34);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Size = new System.Drawing.Size(75, 23);
            this.btnChooseFile.TabIndex = 1;
            this.btnChooseFile.Text = "Choose File";
            this.btnChooseFile.UseVisualStyleBackColor = true;
            this.btnChooseFile.Click += new System.EventHandler(this.btnChooseFile_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "File Name";
            // 
            // lblFilePath
            // 
            this.lblFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFilePath.Location = new System.Drawing.Point(220, 38);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(1018, 16);
            this.lblFilePath.TabIndex = 2;
            this.lblFilePath.Text = "........................";
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.btnSaveTemplate);
            this.pnlFooter.Controls.Add(this.txtTemplateName);
            this.pnlFooter.Controls.Add(this.label1);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 469);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1247, 50);
            this.pnlFooter.TabIndex = 14;
            this.pnlFooter.Visible = false;
            // 
            // btnSaveTemplate
            // 
            this.btnSaveTemplate.Location = new System.Drawing.Point(1082, 12);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.Size = new System.Drawing.Size(156, 25);
            this.btnSaveTemplate.TabIndex = 15;
            this.btnSaveTemplate.Text = "&Done";
            this.btnSaveTemplate.UseVisualStyleBackColor = true;
            this.btnSaveTemplate.Click += new System.EventHandler(this.btnSaveTemplate_Click);
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.Location = new System.Drawing.Point(139, 12);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(491, 20);
            this.txtTemplateName.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Template Name";
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Controls.Add(this.dataGridView1);
            this.pnlBody.Controls.Add(this.pnlFields);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 129);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1247, 340);
            this.pnlBody.TabIndex = 2;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 85);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1245, 253);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.Visible = false;
            // 
            // pnlFields
            // 
            this.pnlFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFields.Controls.Add(this.lblTotalRows);
            this.pnlFields.Controls.Add(this.cmbExcelField9);
            this.pnlFields.Controls.Add(this.cmbExcelField8);
            this.pnlFields.Controls.Add(this.cmbExcelField7);
            this.pnlFields.Controls.Add(this.cmbExcelField6);
            this.pnlFields.Controls.Add(this.cmbExcelField5);
            this.pnlFields.Controls.Add(this.cmbExcelField4);
            this.pnlFields.Controls.Add(this.cmbExcelField3);
            this.pnlFields.Controls.Add(this.cmbExcelField2);
            this.pnlFields.Controls.Add(this.label7);
            this.pnlFields.Controls.Add(this.cmbExcelField1);
            this.pnlFields.Controls.Add(this.cmbFIeld9);
            this.pnlFields.Controls.Add(this.cmbField8);
            this.pnlFields.Controls.Add(this.cmbField7);
            this.pnlFields.Controls.Add(this.cmbField6);
            this.pnlFields.Controls.Add(this.cmbField5);
            this.pnlFields.Controls.Add(this.cmbField4);
            this.pnlFields.Controls.Add(this.cmbField3);
            this.pnlFields.Controls.Add(this.cmbField2);
            this.pnlFields.Controls.Add(this.cmbField1);
            this.pnlFields.Controls.Add(this.btnShowData);
            this.pnlFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFields.Location = new System.Drawing.Point(0, 0);
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Size = new System.Drawing.Size(1245, 85);
            this.pnlFields.TabIndex = 4;
            this.pnlFields.Visible = false;
            // 
            // lblTotalRows
            // 
            this.lblTotalRows.AutoSize = true;
            this.lblTotalRows.Location = new System.Drawing.Point(1137, 26);
            this.lblTotalRows.Name = "lblTotalRows";
            this.lblTotalRows.Size = new System.Drawing.Size(64, 13);
            this.lblTotalRows.TabIndex = 24;
            this.lblTotalRows.Text = "...................";
            // 
            // cmbExcelField9
            // 
            this.cmbExcelField9.FormattingEnabled = true;
            this.cmbExcelField9.Location = new System.Drawing.Point(978, 26);
            this.cmbExcelField9.Name = "cmbExcelField9";
            this.cmbExcelField9.Size = new System.Drawing.Size(116, 21);
            this.cmbExcelField9.TabIndex = 23;
            // 
            // cmbExcelField8
            // 
            this.cmbExcelField8.FormattingEnabled = true;
            this.cmbExcelField8.Location = new System.Drawing.Point(856, 26);
            this.cmbExcelField8.Name = "cmbExcelField8";
            this.cmbExcelField8.Size = new System.Drawing.Size(116, 21);
            this.cmbExcelField8.TabIndex = 22;
            // 
            // cmbExcelField7
            // 
            this.cmbExcelField7.FormattingEnabled = true;
            this.cmbExcelField7.Location = new System.Drawing.Point(734, 26);
            this.cmbExcelField7.Name = "cmbExcelField7";
            this.cmbExcelField7.Size = new System.Drawing.Size(116, 21);
            this.cmbExcelField7.TabIndex = 21;
            // 
            // cmbExcelField6
            // 
            this.cmbExcelField6.FormattingEnabled = true;
            this.cmbExcelField6.Location = new System.Drawing.Point(612, 26);
            this.cmbExcelField6.Name = "cmbExcelField6";
            this.cmbExcelField6.Size = new System.Drawing.Size(116, 21);
            this.cmbExcelField6.TabIndex = 20;
            // 
            // cmbExcelField5
            // 
            this.cmbExcelField5.FormattingEnabled = true;
            this.cmbExcelField5.Location = new System.Drawing.Point(490, 26);
            this.cmbExcelField5.Name = "cmbExcelField5";
            this.cmbExcelField5.Size = new System.Drawing.Size(116, 21);
            this.cmbExcelField5.TabIndex = 19;
            // 
            // cmbExcelField4
            // 
            this.cmbExcelField4.FormattingEnabled = true;
            this.cmbExcelField4.Location = new System.Drawing.Point(368, 26);
            this.cmbExcelField4.Name = "cmbExcelField4";
            this.cmbExcelField4.Size = new System.Drawing.Size(116, 21);
            this.cmbExcelField4.TabIndex = 18;
            // 
            // cmbExcelField3
            // 
            this.cmbExcelField3.FormattingEnabled = true;
            this.cmbExcelField3.Location = new System.Drawing.Point(246, 26);
            this.cmbExcelField3.Name = "cmbExcelField3";
            this.cmbExcelField3.Size = new System.Drawing.Size(116, 21);
            this.cmbExcelField3.TabIndex = 17;
            // 
            // cmbExcelField2
            // 
            this.cmbExcelField2.FormattingEnabled = true;
            this.cmbExcelField2.Location = new System.Drawing.Point(124, 26);
            this.cmbExcelField2.Name = "cmbExcelField2";
            this.cmbExcelField2.Size = new System.Drawing.Size(116, 21);
            this.cmbExcelField2.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(2, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Fields From Excel";
            // 
            // cmbExcelField1
            // 
            this.cmbExcelField1.FormattingEnabled = true;
            this.cmbExcelField1.Location = new System.Drawing.Point(2, 26);
            this.cmbExcelField1.Name = "cmbExcelField1";
            this.cmbExcelField1.Size = new System.Drawing.Size(116, 21);
            this.cmbExcelField1.TabIndex = 14;
            // 
            // cmbFIeld9
            // 
            this.cmbFIeld9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFIeld9.FormattingEnabled = true;
            this.cmbFIeld9.Location = new System.Drawing.Point(978, 57);
            this.cmbFIeld9.Name = "cmbFIeld9";
            this.cmbFIeld9.Size = new System.Drawing.Size(116, 21);
            this.cmbFIeld9.TabIndex = 12;
            // 
            // cmbField8
            // 
            this.cmbField8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField8.FormattingEnabled = true;
            this.cmbField8.Location = new System.Drawing.Point(856, 57);
            this.cmbField8.Name = "cmbField8";
            this.cmbField8.Size = new System.Drawing.Size(116, 21);
            this.cmbField8.TabIndex = 11;
            // 
            // cmbField7
            // 
            this.cmbField7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField7.FormattingEnabled = true;
            this.cmbField7.Location = new System.Drawing.Point(734, 57);
            this.cmbField7.Name = "cmbField7";
            this.cmbField7.Size = new System.Drawing.Size(116, 21);
            this.cmbField7.TabIndex = 10;
            // 
            // cmbField6
            // 
            this.cmbField6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField6.FormattingEnabled = true;
            this.cmbField6.Location = new System.Drawing.Point(612, 57);
            this.cmbField6.Name = "cmbField6";
            this.cmbField6.Size = new System.Drawing.Size(116, 21);
            this.cmbField6.TabIndex = 9;
            // 
            // cmbField5
            // 
            this.cmbField5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField5.FormattingEnabled = true;
            this.cmbField5.Location = new System.Drawing.Point(490, 57);
            this.cmbField5.Name = "cmbField5";
            this.cmbField5.Size = new System.Drawing.Size(116, 21);
            this.cmbField5.TabIndex = 8;
            // 
            // cmbField4
            // 
            this.cmbField4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField4.FormattingEnabled = true;
            this.cmbField4.Location = new System.Drawing.Point(368, 57);
            this.cmbField4.Name = "cmbField4";
            this.cmbField4.Size = new System.Drawing.Size(116, 21);
            this.cmbField4.TabIndex = 7;
            // 
            // cmbField3
            // 
            this.cmbField3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField3.FormattingEnabled = true;
            this.cmbField3.Location = new System.Drawing.Point(246, 58);
            this.cmbField3.Name = "cmbField3";
            this.cmbField3.Size = new System.Drawing.Size(116, 21);
            this.cmbField3.TabIndex = 6;
            // 
            // cmbField2
            // 
            this.cmbField2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField2.FormattingEnabled = true;
            this.cmbField2.Location = new System.Drawing.Point(124, 58);
            this.cmbField2.Name = "cmbField2";
            this.cmbField2.Size = new System.Drawing.Size(116, 21);
            this.cmbField2.TabIndex = 5;
            // 
            // cmbField1
            // 
            this.cmbField1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField1.FormattingEnabled = true;
            this.cmbField1.Location = new System.Drawing.Point(2, 58);
            this.cmbField1.Name = "cmbField1";
            this.cmbField1.Size = new System.Drawing.Size(116, 21);
            this.cmbField1.TabIndex = 4;
            // 
            // btnShowData
            // 
            this.btnShowData.Location = new System.Drawing.Point(1135, 55);
            this.btnShowData.Name = "btnShowData";
            this.btnShowData.Size = new System.Drawing.Size(89, 25);
            this.btnShowData.TabIndex = 13;
            this.btnShowData.Text = "Show Data";
            this.btnShowData.UseVisualStyleBackColor = true;
            this.btnShowData.Click += new System.EventHandler(this.btnImportData_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ctlImportPurchaseLineItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlImportInvoiceItems";
            this.Size = new System.Drawing.Size(1247, 519);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Button btnSaveTemplate;
        private System.Windows.Forms.TextBox txtTemplateName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Button btnChooseFile;
        private System.Windows.Forms.Button btnShowData;
        private System.Windows.Forms.Panel pnlFields;
        private System.Windows.Forms.ComboBox cmbField1;
        private System.Windows.Forms.TextBox txtColIndex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRowIndex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbField6;
        private System.Windows.Forms.ComboBox cmbField5;
        private System.Windows.Forms.ComboBox cmbField4;
        private System.Windows.Forms.ComboBox cmbField3;
        private System.Windows.Forms.ComboBox cmbField2;
        private System.Windows.Forms.ComboBox cmbFIeld9;
        private System.Windows.Forms.ComboBox cmbField8;
        private System.Windows.Forms.ComboBox cmbField7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ComboBox cmbSheets;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox cmbExcelField1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbExcelField9;
        private System.Windows.Forms.ComboBox cmbExcelField8;
        private System.Windows.Forms.ComboBox cmbExcelField7;
        private System.Windows.Forms.ComboBox cmbExcelField6;
        private System.Windows.Forms.ComboBox cmbExcelField5;
        private System.Windows.Forms.ComboBox cmbExcelField4;
        private System.Windows.Forms.ComboBox cmbExcelField3;
        private System.Windows.Forms.ComboBox cmbExcelField2;
        private System.Windows.Forms.Label lblTotalRows;
        private System.Windows.Forms.Button btnLoadFields;
    }
}
