namespace RenneLia.BaseDialogs
{
	partial class BaseListReportForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private RenneLia.CustomControls.BoldLabel lblCurrentDate;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private RenneLia.CustomControls.NormalPanel panelMain;
		public RenneLia.CustomControls.NormalPanel pnlFooter;
	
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
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		
		private void InitializeComponent()
		{
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lblCurrentDate = new RenneLia.CustomControls.BoldLabel();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.panelMain = new RenneLia.CustomControls.NormalPanel();
			this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
			this.normalPanelFooter.SuspendLayout();
			this.pnlHeaderTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// normalPanelFooter
			// 
			this.normalPanelFooter.Controls.Add(this.progressBar1);
			this.normalPanelFooter.Location = new System.Drawing.Point(0, 958);
			this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.normalPanelFooter.Size = new System.Drawing.Size(1924, 48);
			this.normalPanelFooter.Controls.SetChildIndex(this.progressBar1, 0);
			// 
			// pnlHeaderTitle
			// 
			this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 45);
			this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.pnlHeaderTitle.Size = new System.Drawing.Size(1924, 27);
			// 
			// lblHelp
			// 
			this.lblHelp.Location = new System.Drawing.Point(1526, 0);
			this.lblHelp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(1693, 12);
			this.progressBar1.Margin = new System.Windows.Forms.Padding(5);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(283, 22);
			this.progressBar1.TabIndex = 33;
			this.progressBar1.Visible = false;
			// 
			// lblCurrentDate
			// 
			this.lblCurrentDate.AutoSize = true;
			this.lblCurrentDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblCurrentDate.Location = new System.Drawing.Point(3, 16);
			this.lblCurrentDate.Name = "lblCurrentDate";
			this.lblCurrentDate.Size = new System.Drawing.Size(101, 17);
			this.lblCurrentDate.TabIndex = 0;
			this.lblCurrentDate.Text = "Current Date";
			// 
			// panelMain
			// 
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 72);
			this.panelMain.Margin = new System.Windows.Forms.Padding(5);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(1924, 846);
			this.panelMain.TabIndex = 0;
			// 
			// pnlFooter
			// 
			this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFooter.Location = new System.Drawing.Point(0, 918);
			this.pnlFooter.Margin = new System.Windows.Forms.Padding(5);
			this.pnlFooter.Name = "pnlFooter";
			this.pnlFooter.Size = new System.Drawing.Size(1924, 40);
			this.pnlFooter.TabIndex = 0;
			// 
			// BaseListReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1924, 1006);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.pnlFooter);
			this.Margin = new System.Windows.Forms.Padding(10, 14, 10, 14);
			this.Name = "BaseListReportForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseScreenReport_FormClosed);
			this.Enter += new System.EventHandler(this.BaseReport_Enter);
			this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
			this.Controls.SetChildIndex(this.normalPanelFooter, 0);
			this.Controls.SetChildIndex(this.pnlFooter, 0);
			this.Controls.SetChildIndex(this.panelMain, 0);
			this.normalPanelFooter.ResumeLayout(false);
			this.pnlHeaderTitle.ResumeLayout(false);
			this.pnlHeaderTitle.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
