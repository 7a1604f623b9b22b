namespace RenneLia.Utility.AddIns
{
    partial class frmAddInsInstaller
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddInsInstaller));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.lblProgressLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblRUN = new System.Windows.Forms.Label();
            this.btnDownloadAndInstall = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.listviewPlugins = new System.Windows.Forms.ListView();
            this.PluginName = new System.Windows.Forms.ColumnHeader();
            this.PluginDetail = new System.Windows.Forms.ColumnHeader();
            this.Version = new System.Windows.Forms.ColumnHeader();
            this.DownloadSize = new System.Windows.Forms.ColumnHeader();
            this.FileType = new System.Windows.Forms.ColumnHeader();
            this.FileName = new System.Windows.Forms.ColumnHeader();
            this.RunAfterInstall = new System.Windows.Forms.ColumnHeader();
            this.backgroundWorkerFetchPlugins = new System.ComponentModel.BackgroundWorker();
            this.pnlTop.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.pnlProgress);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1027, 58);
            this.pnlTop.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Download and Install Add-Ins/Plugins";
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.lblProgressLabel);
            this.pnlProgress.Controls.Add(this.progressBar1);
            this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlProgress.Location = new System.Drawing.Point(708, 0);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(319, 58);
            this.pnlProgress.TabIndex = 4;
            this.pnlProgress.Visible = false;
            // 
            // lblProgressLabel
            // 
            this.lblProgressLabel.Location = new System.Drawing.Point(10, 34);
            this.lblProgressLabel.Name = "lblProgressLabel";
            this.lblProgressLabel.Size = new System.Drawing.Size(300, 23);
            this.lblProgressLabel.TabIndex = 4;
            this.lblProgressLabel.Text = "..............";
            this.lblProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 8);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 23);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Value = 20;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblRUN);
            this.pnlFooter.Controls.Add(this.btnDownloadAndInstall);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 372);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1027, 58);
            this.pnlFooter.TabIndex = 1;
            // 
            // lblRUN
            // 
            this.lblRUN.AutoSize = true;
            this.lblRUN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRUN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRUN.Location = new System.Drawing.Point(615, 23);
            this.lblRUN.Name = "lblRUN";
            this.lblRUN.Size = new System.Drawing.Size(36, 15);
            this.lblRUN.TabIndex = 6;
            this.lblRUN.Text = "RUN";
            this.lblRUN.Visible = false;
            this.lblRUN.Click += new System.EventHandler(this.lblRUN_Click);
            // 
            // btnDownloadAndInstall
            // 
            this.btnDownloadAndInstall.Location = new System.Drawing.Point(733, 17);
            this.btnDownloadAndInstall.Name = "btnDownloadAndInstall";
            this.btnDownloadAndInstall.Size = new System.Drawing.Size(141, 25);
            this.btnDownloadAndInstall.TabIndex = 1;
            this.btnDownloadAndInstall.Text = "Install Selected";
            this.btnDownloadAndInstall.UseVisualStyleBackColor = true;
            this.btnDownloadAndInstall.Click += new System.EventHandler(this.btnDownloadAndInstall_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(917, 17);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.listviewPlugins);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 58);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1027, 314);
            this.pnlBody.TabIndex = 2;
            // 
            // listviewPlugins
            // 
            this.listviewPlugins.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listviewPlugins.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PluginName,
            this.PluginDetail,
            this.Version,
            this.DownloadSize,
            this.FileType,
            this.FileName,
            this.RunAfterInstall});
            this.listviewPlugins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listviewPlugins.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listviewPlugins.FullRowSelect = true;
            this.listviewPlugins.HideSelection = false;
            this.listviewPlugins.Location = new System.Drawing.Point(0, 0);
            this.listviewPlugins.MultiSelect = false;
            this.listviewPlugins.Name = "listviewPlugins";
            this.listviewPlugins.Size = new System.Drawing.Size(1027, 314);
            this.listviewPlugins.TabIndex = 0;
            this.listviewPlugins.UseCompatibleStateImageBehavior = false;
            this.listviewPlugins.View = System.Windows.Forms.View.Details;
            this.listviewPlugins.SelectedIndexChanged += new System.EventHandler(this.listviewPlugins_SelectedIndexChanged);
            // 
            // PluginName
            // 
            this.PluginName.Text = "Add-Ins Name";
            this.PluginName.Width = 200;
            // 
            // PluginDetail
            // 
            this.PluginDetail.Text = "Detail";
            this.PluginDetail.Width = 450;
            // 
            // Version
            // 
            this.Version.Text = "Version";
            this.Version.Width = 100;
            // 
            // DownloadSize
            // 
            this.DownloadSize.Text = "Download Size";
            this.DownloadSize.Width = 100;
            // 
            // FileType
            // 
            this.FileType.Text = "File Type";
            this.FileType.Width = 120;
            // 
            // FileName
            // 
            this.FileName.Text = "FileName";
            this.FileName.Width = 0;
            // 
            // RunAfterInstall
            // 
            this.RunAfterInstall.Text = "Run After Install";
            this.RunAfterInstall.Width = 0;
            // 
            // backgroundWorkerFetchPlugins
            // 
            this.backgroundWorkerFetchPlugins.WorkerReportsProgress = true;
            this.backgroundWorkerFetchPlugins.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerFetchPlugins_DoWork);
            this.backgroundWorkerFetchPlugins.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerFetchPlugins_ProgressChanged);
            this.backgroundWorkerFetchPlugins.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerFetchPlugins_RunWorkerCompleted);
            // 
            // frmAddInsInstaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 430);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddInsInstaller";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add-Ins Manager";
            this.Load += new System.EventHandler(this.frmAddInsMain_Load);
            this.Enter += new System.EventHandler(this.frmAddInsMain_Enter);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlProgress.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Button btnDownloadAndInstall;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.Label lblProgressLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listviewPlugins;
        private System.Windows.Forms.ColumnHeader PluginName;
        private System.Windows.Forms.ColumnHeader PluginDetail;
        private System.Windows.Forms.ColumnHeader DownloadSize;
        private System.ComponentModel.BackgroundWorker backgroundWorkerFetchPlugins;
        private System.Windows.Forms.ColumnHeader Version;
        private System.Windows.Forms.ColumnHeader FileType;
        private System.Windows.Forms.ColumnHeader FileName;
        private System.Windows.Forms.ColumnHeader RunAfterInstall;
        private System.Windows.Forms.Label lblRUN;
    }
}
