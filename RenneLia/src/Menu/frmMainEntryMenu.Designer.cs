namespace RenneLia.Menu
{
    partial class frmMainEntryMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.BigBoldLabel lblTitle;
        private System.Windows.Forms.ListBox lstEntryMenu;
        private System.Windows.Forms.TreeView tvSubMenu;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.HintLabel lblHelp;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblTitle = new RenneLia.CustomControls.BigBoldLabel();
            this.lstEntryMenu = new System.Windows.Forms.ListBox();
            this.tvSubMenu = new System.Windows.Forms.TreeView();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.lblHelp = new RenneLia.CustomControls.HintLabel();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(900, 40);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(900, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Main Menu";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstEntryMenu
            // 
            this.lstEntryMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstEntryMenu.Font = new System.Drawing.Font("Calibri", 12F);
            this.lstEntryMenu.IntegralHeight = false;
            this.lstEntryMenu.Location = new System.Drawing.Point(0, 40);
            this.lstEntryMenu.Name = "lstEntryMenu";
            this.lstEntryMenu.Size = new System.Drawing.Size(260, 490);
            this.lstEntryMenu.TabIndex = 1;
            this.lstEntryMenu.SelectedIndexChanged += new System.EventHandler(this.lstEntryMenu_SelectedIndexChanged);
            this.lstEntryMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstEntryMenu_KeyDown);
            // 
            // tvSubMenu
            // 
            this.tvSubMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSubMenu.Font = new System.Drawing.Font("Calibri", 12F);
            this.tvSubMenu.HideSelection = false;
            this.tvSubMenu.Location = new System.Drawing.Point(260, 40);
            this.tvSubMenu.Name = "tvSubMenu";
            this.tvSubMenu.Size = new System.Drawing.Size(640, 490);
            this.tvSubMenu.TabIndex = 2;
            this.tvSubMenu.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvSubMenu_NodeMouseDoubleClick);
            this.tvSubMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvSubMenu_KeyDown);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblHelp);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 530);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(900, 30);
            this.pnlFooter.TabIndex = 3;
            // 
            // lblHelp
            // 
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelp.Location = new System.Drawing.Point(0, 0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(900, 30);
            this.lblHelp.TabIndex = 0;
            this.lblHelp.Text = "Enter / Double Click: Open    Left / Right: Menu / Items    Esc: Close";
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmMainEntryMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.tvSubMenu);
            this.Controls.Add(this.lstEntryMenu);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.KeyPreview = true;
            this.Name = "frmMainEntryMenu";
            this.Text = "Main Menu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMainEntryMenu_FormClosed);
            this.Load += new System.EventHandler(this.frmMainEntryMenu_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMainEntryMenu_KeyDown);
            this.pnlHeader.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
