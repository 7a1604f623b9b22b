namespace RenneLia.Controls
{
    partial class ctlMainMenuAlertList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary> 
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoadAlerts;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private RenneLia.CustomControls.GistListView gistListViewAlerts;
        private RenneLia.CustomControls.NormalPanel pnlAlertDetail;
        private RenneLia.CustomControls.NormalPanel pnlTopAlerts;
        private System.Windows.Forms.ColumnHeader clmAlertName;
        private System.Windows.Forms.ColumnHeader clmAlertDetail;
        private RenneLia.CustomControls.BoldLabel lblNegativeStock;
        private RenneLia.CustomControls.BoldLabel lblNegativeBank;
        private RenneLia.CustomControls.BoldLabel lblNegativeCash;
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
            this.backgroundWorkerLoadAlerts = new System.ComponentModel.BackgroundWorker();
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.gistListViewAlerts = new RenneLia.CustomControls.GistListView();
            this.pnlAlertDetail = new RenneLia.CustomControls.NormalPanel();
            this.pnlTopAlerts = new RenneLia.CustomControls.NormalPanel();
            this.clmAlertName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clmAlertDetail = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lblNegativeCash = new RenneLia.CustomControls.BoldLabel();
            this.lblNegativeBank = new RenneLia.CustomControls.BoldLabel();
            this.lblNegativeStock = new RenneLia.CustomControls.BoldLabel();
            this.pnlHeader.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.pnlTopAlerts.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.pictureBoxClose);
            this.pnlHeader.Controls.Add(this.bigBoldLabel1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1083, 40);
            this.pnlHeader.TabIndex = 0;
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Controls.Add(this.pnlAlertDetail);
            this.pnlBody.Controls.Add(this.gistListViewAlerts);
            this.pnlBody.Controls.Add(this.pnlTopAlerts);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 40);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1083, 492);
            this.pnlBody.TabIndex = 1;
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.bigBoldLabel1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigBoldLabel1.Location = new System.Drawing.Point(0, 0);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.Size = new System.Drawing.Size(138, 29);
            this.bigBoldLabel1.TabIndex = 0;
            this.bigBoldLabel1.Text = "List of Alerts";
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxClose.Image = global::RenneLia.Properties.Resources.closeactive;
            this.pictureBoxClose.Location = new System.Drawing.Point(1040, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(41, 38);
            this.pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxClose.TabIndex = 1;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            // 
            // gistListViewAlerts
            // 
            this.gistListViewAlerts.BackColor = System.Drawing.Color.White;
            this.gistListViewAlerts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gistListViewAlerts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmAlertName,
            this.clmAlertDetail});
            this.gistListViewAlerts.Dock = System.Windows.Forms.DockStyle.Left;
            this.gistListViewAlerts.DontHighlightList = false;
            this.gistListViewAlerts.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gistListViewAlerts.ForeColor = System.Drawing.Color.Black;
            this.gistListViewAlerts.FullRowSelect = true;
            this.gistListViewAlerts.HideSelection = false;
            this.gistListViewAlerts.LabelWrap = false;
            this.gistListViewAlerts.Location = new System.Drawing.Point(0, 73);
            this.gistListViewAlerts.MultiSelect = false;
            this.gistListViewAlerts.Name = "gistListViewAlerts";
            this.gistListViewAlerts.Size = new System.Drawing.Size(614, 417);
            this.gistListViewAlerts.TabIndex = 0;
            this.gistListViewAlerts.UseCompatibleStateImageBehavior = false;
            this.gistListViewAlerts.View = System.Windows.Forms.View.Details;
            // 
            // pnlAlertDetail
            // 
            this.pnlAlertDetail.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAlertDetail.Location = new System.Drawing.Point(694, 73);
            this.pnlAlertDetail.Name = "pnlAlertDetail";
            this.pnlAlertDetail.Size = new System.Drawing.Size(387, 417);
            this.pnlAlertDetail.TabIndex = 1;
            // 
            // pnlTopAlerts
            // 
            this.pnlTopAlerts.Controls.Add(this.lblNegativeStock);
            this.pnlTopAlerts.Controls.Add(this.lblNegativeBank);
            this.pnlTopAlerts.Controls.Add(this.lblNegativeCash);
            this.pnlTopAlerts.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopAlerts.Location = new System.Drawing.Point(0, 0);
            this.pnlTopAlerts.Name = "pnlTopAlerts";
            this.pnlTopAlerts.Size = new System.Drawing.Size(1081, 73);
            this.pnlTopAlerts.TabIndex = 2;
            // 
            // clmAlertName
            // 
            this.clmAlertName.Text = "Alert Name";
            this.clmAlertName.Width = 393;
            // 
            // clmAlertDetail
            // 
            this.clmAlertDetail.Text = "Detail";
            this.clmAlertDetail.Width = 191;
            // 
            // lblNegativeCash
            // 
            this.lblNegativeCash.AutoSize = true;
            this.lblNegativeCash.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNegativeCash.ForeColor = System.Drawing.Color.Red;
            this.lblNegativeCash.Location = new System.Drawing.Point(0, 0);
            this.lblNegativeCash.Name = "lblNegativeCash";
            this.lblNegativeCash.Size = new System.Drawing.Size(21, 20);
            this.lblNegativeCash.TabIndex = 0;
            this.lblNegativeCash.Text = "...";
            this.lblNegativeCash.Visible = false;
            // 
            // lblNegativeBank
            // 
            this.lblNegativeBank.AutoSize = true;
            this.lblNegativeBank.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNegativeBank.ForeColor = System.Drawing.Color.Red;
            this.lblNegativeBank.Location = new System.Drawing.Point(0, 20);
            this.lblNegativeBank.Name = "lblNegativeBank";
            this.lblNegativeBank.Size = new System.Drawing.Size(21, 20);
            this.lblNegativeBank.TabIndex = 1;
            this.lblNegativeBank.Text = "...";
            this.lblNegativeBank.Visible = false;
            // 
            // lblNegativeStock
            // 
            this.lblNegativeStock.AutoSize = true;
            this.lblNegativeStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNegativeStock.ForeColor = System.Drawing.Color.Red;
            this.lblNegativeStock.Location = new System.Drawing.Point(0, 40);
            this.lblNegativeStock.Name = "lblNegativeStock";
            this.lblNegativeStock.Size = new System.Drawing.Size(21, 20);
            this.lblNegativeStock.TabIndex = 2;
            this.lblNegativeStock.Text = "...";
            this.lblNegativeStock.Visible = false;
            // 
            // ctlMainMenuAlertList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlMainMenuAlertList";
            this.Size = new System.Drawing.Size(1083, 532);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.pnlTopAlerts.ResumeLayout(false);
            this.pnlTopAlerts.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
