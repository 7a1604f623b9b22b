namespace RenneLia
{
    partial class frmHelp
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
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.listViewHelp = new System.Windows.Forms.ListView();
            this.columnGroup = new System.Windows.Forms.ColumnHeader();
            this.columnKey = new System.Windows.Forms.ColumnHeader();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.txtFind);
            this.pnlHeader.Controls.Add(this.boldLabel1);
            this.pnlHeader.Controls.Add(this.bigBoldLabel1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(800, 50);
            this.pnlHeader.TabIndex = 0;
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.Location = new System.Drawing.Point(12, 14);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.TabIndex = 0;
            this.bigBoldLabel1.Text = "Help";
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(440, 18);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.TabIndex = 1;
            this.boldLabel1.Text = "Find";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(490, 15);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(290, 20);
            this.txtFind.TabIndex = 2;
            this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
            // 
            // listViewHelp
            // 
            this.listViewHelp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnGroup,
            this.columnKey,
            this.columnDescription});
            this.listViewHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewHelp.FullRowSelect = true;
            this.listViewHelp.HideSelection = false;
            this.listViewHelp.Location = new System.Drawing.Point(0, 50);
            this.listViewHelp.Name = "listViewHelp";
            this.listViewHelp.Size = new System.Drawing.Size(800, 400);
            this.listViewHelp.TabIndex = 1;
            this.listViewHelp.View = System.Windows.Forms.View.Details;
            // 
            // columnGroup
            // 
            this.columnGroup.Text = "";
            this.columnGroup.Width = 80;
            // 
            // columnKey
            // 
            this.columnKey.Text = "Key / Command";
            this.columnKey.Width = 300;
            // 
            // columnDescription
            // 
            this.columnDescription.Text = "Does";
            this.columnDescription.Width = 400;
            // 
            // frmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.listViewHelp);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmHelp";
            this.Text = "Help";
            this.Load += new System.EventHandler(this.frmHelp_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.ListView listViewHelp;
        private System.Windows.Forms.ColumnHeader columnGroup;
        private System.Windows.Forms.ColumnHeader columnKey;
        private System.Windows.Forms.ColumnHeader columnDescription;
    }
}
