namespace RenneLia
{
    partial class frmSelectMaster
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new RenneLia.CustomControls.BoldLabel();
            this.listViewMaster = new System.Windows.Forms.ListView();
            this.normalPanelFooter = new RenneLia.CustomControls.NormalPanel();
            this.lblHint = new RenneLia.CustomControls.HintLabel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.normalPanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "List";
            // 
            // listViewMaster
            // 
            this.listViewMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMaster.FullRowSelect = true;
            this.listViewMaster.HideSelection = false;
            this.listViewMaster.Location = new System.Drawing.Point(0, 30);
            this.listViewMaster.MultiSelect = false;
            this.listViewMaster.Name = "listViewMaster";
            this.listViewMaster.Size = new System.Drawing.Size(800, 520);
            this.listViewMaster.TabIndex = 1;
            this.listViewMaster.UseCompatibleStateImageBehavior = false;
            this.listViewMaster.View = System.Windows.Forms.View.Details;
            this.listViewMaster.DoubleClick += new System.EventHandler(this.listViewMaster_DoubleClick);
            this.listViewMaster.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewMaster_KeyDown);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.lblHint);
            this.normalPanelFooter.Controls.Add(this.btnClose);
            this.normalPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 550);
            this.normalPanelFooter.Name = "normalPanelFooter";
            this.normalPanelFooter.Size = new System.Drawing.Size(800, 50);
            this.normalPanelFooter.TabIndex = 2;
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(12, 16);
            this.lblHint.Name = "lblHint";
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "Enter: Open    Delete: Delete";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(690, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSelectMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.listViewMaster);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.normalPanelFooter);
            this.Name = "frmSelectMaster";
            this.Text = "List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSelectMaster_FormClosed);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private System.Windows.Forms.ListView listViewMaster;
        private RenneLia.CustomControls.NormalPanel normalPanelFooter;
        private RenneLia.CustomControls.HintLabel lblHint;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
