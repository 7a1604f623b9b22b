namespace RenneLia.Forms.ConfigurationForms
{
    partial class frmAttachDatabase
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.txtDatabasePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new RenneLia.CustomControls.NormalButton();
            this.lblHint = new RenneLia.CustomControls.HintLabel();
            this.btnAttach = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.btnClose);
            this.pnlBody.Controls.Add(this.btnAttach);
            this.pnlBody.Controls.Add(this.lblHint);
            this.pnlBody.Controls.Add(this.btnBrowse);
            this.pnlBody.Controls.Add(this.txtDatabasePath);
            this.pnlBody.Controls.Add(this.boldLabel1);
            this.pnlBody.Controls.Add(this.bigBoldLabel1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(800, 300);
            this.pnlBody.TabIndex = 0;
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.Location = new System.Drawing.Point(30, 25);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.TabIndex = 0;
            this.bigBoldLabel1.Text = "Attach Database";
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(30, 80);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.TabIndex = 1;
            this.boldLabel1.Text = "Database File";
            // 
            // txtDatabasePath
            // 
            this.txtDatabasePath.Location = new System.Drawing.Point(150, 77);
            this.txtDatabasePath.Name = "txtDatabasePath";
            this.txtDatabasePath.Size = new System.Drawing.Size(480, 20);
            this.txtDatabasePath.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(640, 73);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(100, 28);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(30, 115);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(710, 40);
            this.lblHint.TabIndex = 4;
            this.lblHint.Text = "Choose a database file made by the program (for example one copied from another computer). Its businesses are added to the login list.";
            // 
            // btnAttach
            // 
            this.btnAttach.Location = new System.Drawing.Point(150, 170);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(120, 35);
            this.btnAttach.TabIndex = 5;
            this.btnAttach.Text = "Attach";
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(280, 170);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 35);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Database (*.sdf)|*.sdf|All files (*.*)|*.*";
            // 
            // frmAttachDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Controls.Add(this.pnlBody);
            this.Name = "frmAttachDatabase";
            this.Text = "Attach Database";
            this.Load += new System.EventHandler(this.frmAttachDatabase_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private System.Windows.Forms.TextBox txtDatabasePath;
        private RenneLia.CustomControls.NormalButton btnBrowse;
        private RenneLia.CustomControls.HintLabel lblHint;
        private RenneLia.CustomControls.SaveButton btnAttach;
        private RenneLia.CustomControls.CloseButton btnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
