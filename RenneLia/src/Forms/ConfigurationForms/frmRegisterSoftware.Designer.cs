namespace RenneLia.Forms.ConfigurationForms
{
    partial class frmRegisterSoftware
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
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pictureBoxPayTM = new System.Windows.Forms.PictureBox();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.pictureBoxPayTM_Logo = new System.Windows.Forms.PictureBox();
            this.hintLabel3 = new RenneLia.CustomControls.HintLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnClose = new RenneLia.CustomControls.NormalButton();
            this.normalLabel3 = new RenneLia.CustomControls.NormalLabel();
            this.txtKeys = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRegister = new RenneLia.CustomControls.NormalButton();
            this.txtLicenseContent = new RenneLia.CustomControls.CustomTextBox();
            this.btnLoadLicense = new RenneLia.CustomControls.NormalButton();
            this.normalLabel1 = new RenneLia.CustomControls.NormalLabel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.normalPanelFooter.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPayTM)).BeginInit();
            this.normalPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPayTM_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.hintLabel1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 653);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1175, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.hintLabel1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(747, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pictureBoxPayTM);
            this.pnlMain.Controls.Add(this.normalPanel1);
            this.pnlMain.Controls.Add(this.hintLabel3);
            this.pnlMain.Controls.Add(this.groupBox2);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Controls.Add(this.normalLabel3);
            this.pnlMain.Controls.Add(this.txtKeys);
            this.pnlMain.Controls.Add(this.groupBox1);
            this.pnlMain.Controls.Add(this.btnRegister);
            this.pnlMain.Controls.Add(this.txtLicenseContent);
            this.pnlMain.Controls.Add(this.btnLoadLicense);
            this.pnlMain.Controls.Add(this.normalLabel1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 55);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1175, 598);
            this.pnlMain.TabIndex = 33;
            // 
            // pictureBoxPayTM
            // 
            this.pictureBoxPayTM.Image = global::RenneLia.Properties.Resources.PayTM;
            this.pictureBoxPayTM.Location = new System.Drawing.Point(4, 381);
            this.pictureBoxPayTM.Name = "pictureBoxPayTM";
            this.pictureBoxPayTM.Size = new System.Drawing.Size(217, 217);
            this.pictureBoxPayTM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPayTM.TabIndex = 20;
            this.pictureBoxPayTM.TabStop = false;
            this.pictureBoxPayTM.Visible = false;
            // 
            // normalPanel1
            // 
            this.normalPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.normalPanel1.Controls.Add(this.pictureBoxPayTM_Logo);
            this.normalPanel1.Location = new System.Drawing.Point(1070, 545);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(101, 50);
            this.normalPanel1.TabIndex = 19;
            // 
            // pictureBoxPayTM_Logo
            // 
            this.pictureBoxPayTM_Logo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPayTM_Logo.Image = global::RenneLia.Properties.Resources.PayTM_Logo;
            this.pictureBoxPayTM_Logo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPayTM_Logo.Name = "pictureBoxPayTM_Logo";
            this.pictureBoxPayTM_Logo.Size = new System.Drawing.Size(101, 50);
            this.pictureBoxPayTM_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPayTM_Logo.TabIndex = 18;
            this.pictureBoxPayTM_Logo.TabStop = false;
            this.pictureBoxPayTM_Logo.Click += new System.EventHandler(this.pictureBoxPayTM_Logo_Click);
            // 
            // hintLabel3
            // 
            this.hintLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hintLabel3.AutoSize = true;
            this.hintLabel3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel3.Location = new System.Drawing.Point(667, 104);
            this.hintLabel3.Name = "hintLabel3";
            this.hintLabel3.Size = new System.Drawing.Size(292, 13);
            this.hintLabel3.TabIndex = 17;
            this.hintLabel3.Text = "copy below mentioned product code and send through email";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(45, 119);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(541, 7);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(478, 68);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(117, 35);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // normalLabel3
            // 
            this.normalLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.normalLabel3.AutoSize = true;
            this.normalLabel3.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.normalLabel3.Location = new System.Drawing.Point(670, 310);
            this.normalLabel3.Name = "normalLabel3";
            this.normalLabel3.Size = new System.Drawing.Size(247, 13);
            this.normalLabel3.TabIndex = 14;
            this.normalLabel3.Text = "make sure your computer date and time are correct";
            // 
            // txtKeys
            // 
            this.txtKeys.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeys.Font = new System.Drawing.Font("Courier New", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKeys.Location = new System.Drawing.Point(670, 122);
            this.txtKeys.Multiline = true;
            this.txtKeys.Name = "txtKeys";
            this.txtKeys.ReadOnly = true;
            this.txtKeys.Size = new System.Drawing.Size(470, 177);
            this.txtKeys.TabIndex = 12;
            this.txtKeys.Text = "Loading........";
            this.txtKeys.Click += new System.EventHandler(this.txtKeys_Click);
            this.txtKeys.Enter += new System.EventHandler(this.txtKeys_Enter);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(641, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(3, 593);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // btnRegister
            // 
            this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegister.Location = new System.Drawing.Point(298, 68);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(117, 35);
            this.btnRegister.TabIndex = 10;
            this.btnRegister.Text = "Register Now";
            this.btnRegister.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // txtLicenseContent
            // 
            this.txtLicenseContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLicenseContent.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLicenseContent.Location = new System.Drawing.Point(45, 122);
            this.txtLicenseContent.Multiline = true;
            this.txtLicenseContent.Name = "txtLicenseContent";
            this.txtLicenseContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLicenseContent.Size = new System.Drawing.Size(550, 177);
            this.txtLicenseContent.TabIndex = 3;
            this.txtLicenseContent.Click += new System.EventHandler(this.txtLicenseContent_Click);
            // 
            // btnLoadLicense
            // 
            this.btnLoadLicense.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadLicense.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnLoadLicense.Location = new System.Drawing.Point(45, 68);
            this.btnLoadLicense.Name = "btnLoadLicense";
            this.btnLoadLicense.Size = new System.Drawing.Size(188, 35);
            this.btnLoadLicense.TabIndex = 2;
            this.btnLoadLicense.Text = "Upload License (Manually)";
            this.btnLoadLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoadLicense.UseVisualStyleBackColor = true;
            this.btnLoadLicense.Click += new System.EventHandler(this.btnLoadLicense_Click);
            // 
            // normalLabel1
            // 
            this.normalLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.normalLabel1.AutoSize = true;
            this.normalLabel1.Location = new System.Drawing.Point(667, 68);
            this.normalLabel1.Name = "normalLabel1";
            this.normalLabel1.Size = new System.Drawing.Size(72, 13);
            this.normalLabel1.TabIndex = 1;
            this.normalLabel1.Text = "Product Code";
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.hintLabel1.ForeColor = System.Drawing.Color.Black;
            this.hintLabel1.Location = new System.Drawing.Point(893, 0);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(228, 13);
            this.hintLabel1.TabIndex = 7;
            this.hintLabel1.Text = "Email: support@vendor.example | admin@vendor.example";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmRegisterSoftware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1175, 685);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRegisterSoftware";
            this.Text = "Software Registration";
            this.Title = "Software Registration";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRegisterSoftware_FormClosed);
            this.Enter += new System.EventHandler(this.frmRegisterSoftware_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPayTM)).EndInit();
            this.normalPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPayTM_Logo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private RenneLia.Controls.ctlAutoRegister autoRegisterControl;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.NormalLabel normalLabel1;
        private RenneLia.CustomControls.NormalButton btnLoadLicense;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private RenneLia.CustomControls.CustomTextBox txtLicenseContent;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.NormalButton btnRegister;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtKeys;
        private RenneLia.CustomControls.NormalLabel normalLabel3;
        private RenneLia.CustomControls.NormalButton btnClose;
        private System.Windows.Forms.GroupBox groupBox2;
        private RenneLia.CustomControls.HintLabel hintLabel3;
        private System.Windows.Forms.PictureBox pictureBoxPayTM_Logo;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private System.Windows.Forms.PictureBox pictureBoxPayTM;
    }
}
