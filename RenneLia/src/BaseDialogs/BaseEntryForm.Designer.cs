namespace RenneLia.BaseDialogs
{
    partial class BaseEntryForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseEntryForm));
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lblTitle = new RenneLia.CustomControls.BoldLabel();
            this.lblSearch = new RenneLia.CustomControls.BoldLabel();
            this.lblList = new RenneLia.CustomControls.BoldLabel();
            this.lblClear = new RenneLia.CustomControls.BoldLabel();
            this.lblDelete = new RenneLia.CustomControls.BoldLabel();
            this.lblPrint = new RenneLia.CustomControls.BoldLabel();
            this.backgroundWorkerLoadRecord = new System.ComponentModel.BackgroundWorker();
            this.normalPanelFooter = new RenneLia.CustomControls.NormalPanel();
            this.imgGistLogo = new System.Windows.Forms.PictureBox();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.lblHelp = new RenneLia.CustomControls.BoldLabel();
            this.lblCalculator = new RenneLia.CustomControls.BoldLabel();
            this.imgSearch = new System.Windows.Forms.PictureBox();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.normalPanelFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgGistLogo)).BeginInit();
            this.normalPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Click += new System.EventHandler(this.lblSearch_Click);
            // 
            // lblList
            // 
            resources.ApplyResources(this.lblList, "lblList");
            this.lblList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblList.Name = "lblList";
            this.lblList.Click += new System.EventHandler(this.lblList_Click);
            // 
            // lblClear
            // 
            resources.ApplyResources(this.lblClear, "lblClear");
            this.lblClear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClear.Name = "lblClear";
            this.lblClear.Click += new System.EventHandler(this.lblClear_Click);
            // 
            // lblDelete
            // 
            resources.ApplyResources(this.lblDelete, "lblDelete");
            this.lblDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // lblPrint
            // 
            resources.ApplyResources(this.lblPrint, "lblPrint");
            this.lblPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Click += new System.EventHandler(this.lblPrint_Click);
            // 
            // backgroundWorkerLoadRecord
            // 
            this.backgroundWorkerLoadRecord.WorkerReportsProgress = true;
            this.backgroundWorkerLoadRecord.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoadRecord_DoWork);
            this.backgroundWorkerLoadRecord.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerLoadRecord_ProgressChanged);
            this.backgroundWorkerLoadRecord.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoadRecord_RunWorkerCompleted);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.BackColor = System.Drawing.SystemColors.Window;
            this.normalPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelFooter.Controls.Add(this.imgGistLogo);
            resources.ApplyResources(this.normalPanelFooter, "normalPanelFooter");
            this.normalPanelFooter.Name = "normalPanelFooter";
            this.normalPanelFooter.Paint += new System.Windows.Forms.PaintEventHandler(this.normalPanelFooter_Paint);
            // 
            // imgGistLogo
            // 
            this.imgGistLogo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.imgGistLogo, "imgGistLogo");
            this.imgGistLogo.Name = "imgGistLogo";
            this.imgGistLogo.TabStop = false;
            // 
            // normalPanel2
            // 
            this.normalPanel2.BackColor = System.Drawing.SystemColors.Info;
            this.normalPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.lblHelp);
            this.normalPanel2.Controls.Add(this.lblSearch);
            this.normalPanel2.Controls.Add(this.lblList);
            this.normalPanel2.Controls.Add(this.lblPrint);
            this.normalPanel2.Controls.Add(this.lblClear);
            this.normalPanel2.Controls.Add(this.lblDelete);
            this.normalPanel2.Controls.Add(this.lblTitle);
            this.normalPanel2.Controls.Add(this.lblCalculator);
            this.normalPanel2.Controls.Add(this.imgSearch);
            resources.ApplyResources(this.normalPanel2, "normalPanel2");
            this.normalPanel2.Name = "normalPanel2";
            // 
            // lblHelp
            // 
            resources.ApplyResources(this.lblHelp, "lblHelp");
            this.lblHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // lblCalculator
            // 
            resources.ApplyResources(this.lblCalculator, "lblCalculator");
            this.lblCalculator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalculator.Name = "lblCalculator";
            this.lblCalculator.Click += new System.EventHandler(this.calculatorLabel_Click);
            // 
            // imgSearch
            // 
            resources.ApplyResources(this.imgSearch, "imgSearch");
            this.imgSearch.Name = "imgSearch";
            this.imgSearch.TabStop = false;
            this.imgSearch.Click += new System.EventHandler(this.imgSearch_Click);
            // 
            // boldLabel1
            // 
            resources.ApplyResources(this.boldLabel1, "boldLabel1");
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Click += new System.EventHandler(this.calculatorLabel_Click);
            // 
            // BaseEntryForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.normalPanel2);
            this.Controls.Add(this.normalPanelFooter);
            this.IsBusyToLoadCompany = false;
            this.KeyPreview = true;
            this.Name = "BaseEntryForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseSingleEntry_FormClosed);
            this.Load += new System.EventHandler(this.BaseSingleEntry_Load);
            this.Enter += new System.EventHandler(this.BaseEntry_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseSingleEntry_KeyDown);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            this.normalPanelFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgGistLogo)).EndInit();
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSearch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private RenneLia.CustomControls.BoldLabel lblSearch;
        private RenneLia.CustomControls.BoldLabel lblList;
        private RenneLia.CustomControls.BoldLabel lblClear;
        private RenneLia.CustomControls.BoldLabel lblDelete;
        private RenneLia.CustomControls.BoldLabel lblPrint;

        private RenneLia.CustomControls.NormalPanel normalPanelCalculator;
        private RenneLia.CoreControls.ctlCalculator calculatorControl;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoadRecord;
        private RenneLia.CoreControls.MsgBox.ctlMessageYesNo ctlDeleteConfirm;
        private RenneLia.Controls.ctlGlobalSearch globalSearchControl;
        private RenneLia.CustomControls.BoldLabel lblTitle;
        private System.Windows.Forms.PictureBox imgGistLogo;
        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        public RenneLia.CustomControls.NormalPanel normalPanelFooter;
        private RenneLia.CustomControls.BoldLabel lblCalculator;
        private System.Windows.Forms.PictureBox imgSearch;
        public RenneLia.CustomControls.BoldLabel lblHelp;
    }
}
