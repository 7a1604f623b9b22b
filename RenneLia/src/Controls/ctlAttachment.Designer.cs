namespace RenneLia.CommonUserControls
{
    partial class ctlAttachment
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.listViewAttachments = new System.Windows.Forms.ListView();
            this.columnFileName = new System.Windows.Forms.ColumnHeader();
            this.columnCreatedOn = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new RenneLia.CustomControls.SaveButton();
            this.btnOpen = new RenneLia.CustomControls.NormalButton();
            this.btnSaveAs = new RenneLia.CustomControls.NormalButton();
            this.btnDelete = new RenneLia.CustomControls.DeleteButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.lblStatus = new RenneLia.CustomControls.HintLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.Location = new System.Drawing.Point(10, 10);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.TabIndex = 0;
            this.bigBoldLabel1.Text = "Attachments";
            // 
            // listViewAttachments
            // 
            this.listViewAttachments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFileName,
            this.columnCreatedOn});
            this.listViewAttachments.FullRowSelect = true;
            this.listViewAttachments.HideSelection = false;
            this.listViewAttachments.Location = new System.Drawing.Point(10, 45);
            this.listViewAttachments.MultiSelect = false;
            this.listViewAttachments.Name = "listViewAttachments";
            this.listViewAttachments.Size = new System.Drawing.Size(480, 250);
            this.listViewAttachments.TabIndex = 1;
            this.listViewAttachments.View = System.Windows.Forms.View.Details;
            this.listViewAttachments.DoubleClick += new System.EventHandler(this.listViewAttachments_DoubleClick);
            // 
            // columnFileName
            // 
            this.columnFileName.Text = "File";
            this.columnFileName.Width = 330;
            // 
            // columnCreatedOn
            // 
            this.columnCreatedOn.Text = "Added On";
            this.columnCreatedOn.Width = 130;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(10, 305);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 30);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(100, 305);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(85, 30);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(190, 305);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(85, 30);
            this.btnSaveAs.TabIndex = 4;
            this.btnSaveAs.Text = "Save As";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(280, 305);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(85, 30);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(405, 305);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 30);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(10, 342);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(480, 20);
            this.lblStatus.TabIndex = 7;
            // 
            // ctlAttachment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.listViewAttachments);
            this.Controls.Add(this.bigBoldLabel1);
            this.Name = "ctlAttachment";
            this.Size = new System.Drawing.Size(500, 370);
            this.Visible = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;
        private System.Windows.Forms.ListView listViewAttachments;
        private System.Windows.Forms.ColumnHeader columnFileName;
        private System.Windows.Forms.ColumnHeader columnCreatedOn;
        private RenneLia.CustomControls.SaveButton btnAdd;
        private RenneLia.CustomControls.NormalButton btnOpen;
        private RenneLia.CustomControls.NormalButton btnSaveAs;
        private RenneLia.CustomControls.DeleteButton btnDelete;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.HintLabel lblStatus;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
