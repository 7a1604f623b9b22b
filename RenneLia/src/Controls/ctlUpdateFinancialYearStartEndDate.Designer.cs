namespace RenneLia.Controls
{
    partial class ctlUpdateFinancialYearStartEndDate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblTitle = new RenneLia.CustomControls.BoldLabel();
            this.txtYearStart = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtYearEnd = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(10, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Financial Year Start / End";
            this.lblTitle.AutoSize = true;
            // 
            // txtYearStart
            // 
            this.txtYearStart.Location = new System.Drawing.Point(10, 35);
            this.txtYearStart.Name = "txtYearStart";
            this.txtYearStart.Size = new System.Drawing.Size(440, 40);
            this.txtYearStart.TabIndex = 1;
            this.txtYearStart.Label = "Year Start";
            this.txtYearStart.ShowLabel = true;
            this.txtYearStart.RequiredField = true;
            this.txtYearStart.IsDate = true;
            this.txtYearStart.IsNotValidateFinancialYear = true;
            this.txtYearStart.IsFirstObject = true;
            // 
            // txtYearEnd
            // 
            this.txtYearEnd.Location = new System.Drawing.Point(10, 85);
            this.txtYearEnd.Name = "txtYearEnd";
            this.txtYearEnd.Size = new System.Drawing.Size(440, 40);
            this.txtYearEnd.TabIndex = 2;
            this.txtYearEnd.Label = "Year End";
            this.txtYearEnd.ShowLabel = true;
            this.txtYearEnd.RequiredField = true;
            this.txtYearEnd.IsDate = true;
            this.txtYearEnd.IsNotValidateFinancialYear = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(240, 145);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(353, 145);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlUpdateFinancialYearStartEndDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtYearStart);
            this.Controls.Add(this.txtYearEnd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "ctlUpdateFinancialYearStartEndDate";
            this.Size = new System.Drawing.Size(480, 200);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.ctlGistTextBox txtYearStart;
        private RenneLia.CustomControls.ctlGistTextBox txtYearEnd;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
