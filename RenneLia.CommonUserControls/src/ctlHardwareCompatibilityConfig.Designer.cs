namespace RenneLia.CommonUserControls
{
    partial class ctlHardwareCompatibilityConfig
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
            this.lblTitle = new RenneLia.CustomControls.BoldLabel();
            this.lblScreenWidth = new RenneLia.CustomControls.NormalLabel();
            this.nudScreenWidth = new System.Windows.Forms.NumericUpDown();
            this.lblScreenHeight = new RenneLia.CustomControls.NormalLabel();
            this.nudScreenHeight = new System.Windows.Forms.NumericUpDown();
            this.lblBackColor = new RenneLia.CustomControls.NormalLabel();
            this.cmbBackColor = new System.Windows.Forms.ComboBox();
            this.lblFontName = new RenneLia.CustomControls.NormalLabel();
            this.cmbFontName = new System.Windows.Forms.ComboBox();
            this.lblFontSize = new RenneLia.CustomControls.NormalLabel();
            this.nudFontSize = new System.Windows.Forms.NumericUpDown();
            this.btnDefault = new RenneLia.CustomControls.NormalButton();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.Text = "Screen Settings Of This Machine";
            // 
            // lblScreenWidth
            // 
            this.lblScreenWidth.Location = new System.Drawing.Point(8, 35);
            this.lblScreenWidth.Name = "lblScreenWidth";
            this.lblScreenWidth.Size = new System.Drawing.Size(120, 20);
            this.lblScreenWidth.Text = "Screen Width";
            // 
            // nudScreenWidth
            // 
            this.nudScreenWidth.Location = new System.Drawing.Point(130, 32);
            this.nudScreenWidth.Name = "nudScreenWidth";
            this.nudScreenWidth.Size = new System.Drawing.Size(120, 24);
            this.nudScreenWidth.Minimum = new decimal(new int[] { 800, 0, 0, 0 });
            this.nudScreenWidth.Maximum = new decimal(new int[] { 7680, 0, 0, 0 });
            this.nudScreenWidth.Value = new decimal(new int[] { 1366, 0, 0, 0 });
            this.nudScreenWidth.TabIndex = 0;
            // 
            // lblScreenHeight
            // 
            this.lblScreenHeight.Location = new System.Drawing.Point(8, 65);
            this.lblScreenHeight.Name = "lblScreenHeight";
            this.lblScreenHeight.Size = new System.Drawing.Size(120, 20);
            this.lblScreenHeight.Text = "Screen Height";
            // 
            // nudScreenHeight
            // 
            this.nudScreenHeight.Location = new System.Drawing.Point(130, 62);
            this.nudScreenHeight.Name = "nudScreenHeight";
            this.nudScreenHeight.Size = new System.Drawing.Size(120, 24);
            this.nudScreenHeight.Minimum = new decimal(new int[] { 600, 0, 0, 0 });
            this.nudScreenHeight.Maximum = new decimal(new int[] { 4320, 0, 0, 0 });
            this.nudScreenHeight.Value = new decimal(new int[] { 728, 0, 0, 0 });
            this.nudScreenHeight.TabIndex = 1;
            // 
            // lblBackColor
            // 
            this.lblBackColor.Location = new System.Drawing.Point(8, 95);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(120, 20);
            this.lblBackColor.Text = "Back Colour";
            // 
            // cmbBackColor
            // 
            this.cmbBackColor.Location = new System.Drawing.Point(130, 92);
            this.cmbBackColor.Name = "cmbBackColor";
            this.cmbBackColor.Size = new System.Drawing.Size(200, 24);
            this.cmbBackColor.TabIndex = 2;
            // 
            // lblFontName
            // 
            this.lblFontName.Location = new System.Drawing.Point(8, 125);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(120, 20);
            this.lblFontName.Text = "Font";
            // 
            // cmbFontName
            // 
            this.cmbFontName.Location = new System.Drawing.Point(130, 122);
            this.cmbFontName.Name = "cmbFontName";
            this.cmbFontName.Size = new System.Drawing.Size(200, 24);
            this.cmbFontName.TabIndex = 3;
            // 
            // lblFontSize
            // 
            this.lblFontSize.Location = new System.Drawing.Point(8, 155);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(120, 20);
            this.lblFontSize.Text = "Font Size";
            // 
            // nudFontSize
            // 
            this.nudFontSize.Location = new System.Drawing.Point(130, 152);
            this.nudFontSize.Name = "nudFontSize";
            this.nudFontSize.Size = new System.Drawing.Size(120, 24);
            this.nudFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudFontSize.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.nudFontSize.DecimalPlaces = 1;
            this.nudFontSize.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudFontSize.TabIndex = 4;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(190, 188);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(90, 28);
            this.btnDefault.Text = "Defaults";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(290, 188);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(390, 188);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlHardwareCompatibilityConfig
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.nudFontSize);
            this.Controls.Add(this.lblFontSize);
            this.Controls.Add(this.cmbFontName);
            this.Controls.Add(this.lblFontName);
            this.Controls.Add(this.cmbBackColor);
            this.Controls.Add(this.lblBackColor);
            this.Controls.Add(this.nudScreenHeight);
            this.Controls.Add(this.lblScreenHeight);
            this.Controls.Add(this.nudScreenWidth);
            this.Controls.Add(this.lblScreenWidth);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlHardwareCompatibilityConfig";
            this.Size = new System.Drawing.Size(500, 226);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblScreenWidth;
        private System.Windows.Forms.NumericUpDown nudScreenWidth;
        private RenneLia.CustomControls.NormalLabel lblScreenHeight;
        private System.Windows.Forms.NumericUpDown nudScreenHeight;
        private RenneLia.CustomControls.NormalLabel lblBackColor;
        private System.Windows.Forms.ComboBox cmbBackColor;
        private RenneLia.CustomControls.NormalLabel lblFontName;
        private System.Windows.Forms.ComboBox cmbFontName;
        private RenneLia.CustomControls.NormalLabel lblFontSize;
        private System.Windows.Forms.NumericUpDown nudFontSize;
        private RenneLia.CustomControls.NormalButton btnDefault;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
