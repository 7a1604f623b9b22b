namespace RenneLia.Controls
{
    partial class ctlGlobalSearch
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlGlobalSearch));
            this.tabControl1 = new RenneLia.CoreControls.ContainerControls.ctlBaseTabControl();
            this.tabPageAccount = new System.Windows.Forms.TabPage();
            this.tabPageProduct = new System.Windows.Forms.TabPage();
            this.pnlTopPanel = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.txtSearch = new RenneLia.CustomControls.CustomTextBox();
            this.btnHide = new RenneLia.CustomControls.CloseButton();
            this.tabControl1.SuspendLayout();
            this.pnlTopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageAccount);
            this.tabControl1.Controls.Add(this.tabPageProduct);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(712, 483);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageAccount
            // 
            this.tabPageAccount.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tabPageAccount.Location = new System.Drawing.Point(4, 25);
            this.tabPageAccount.Name = "tabPageAccount";
            this.tabPageAccount.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAccount.Size = new System.Drawing.Size(704, 454);
            this.tabPageAccount.TabIndex = 0;
            this.tabPageAccount.Text = "Account Search Result";
            // 
            // tabPageProduct
            // 
            this.tabPageProduct.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tabPageProduct.Location = new System.Drawing.Point(4, 25);
            this.tabPageProduct.Name = "tabPageProduct";
            this.tabPageProduct.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProduct.Size = new System.Drawing.Size(704, 454);
            this.tabPageProduct.TabIndex = 1;
            this.tabPageProduct.Text = "Product Search Result";
            // 
            // pnlTopPanel
            // 
            this.pnlTopPanel.BackColor = System.Drawing.SystemColors.Info;
            this.pnlTopPanel.Controls.Add(this.hintLabel1);
            this.pnlTopPanel.Controls.Add(this.txtSearch);
            this.pnlTopPanel.Controls.Add(this.btnHide);
            this.pnlTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopPanel.Location = new System.Drawing.Point(0, 0);
            this.pnlTopPanel.Name = "pnlTopPanel";
            this.pnlTopPanel.Size = new System.Drawing.Size(712, 36);
            this.pnlTopPanel.TabIndex = 1;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(476, 12);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(138, 15);
            this.hintLabel1.TabIndex = 0;
            this.hintLabel1.Text = "start typing name (min 3 chars)";
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.SystemColors.Info;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(0, 0);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(615, 35);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.Text = " ";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnHide
            // 
            this.btnHide.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHide.Image = ((System.Drawing.Image)(resources.GetObject("btnHide.Image")));
            this.btnHide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHide.Location = new System.Drawing.Point(615, 0);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(97, 36);
            this.btnHide.TabIndex = 0;
            this.btnHide.Text = "Hide";
            this.btnHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // ctlGlobalSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlTopPanel);
            this.Name = "ctlGlobalSearch";
            this.Size = new System.Drawing.Size(712, 519);
            this.Enter += new System.EventHandler(this.ctlGlobalSearch_Enter);
            this.tabControl1.ResumeLayout(false);
            this.pnlTopPanel.ResumeLayout(false);
            this.pnlTopPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabPage tabPageAccount;
        private System.Windows.Forms.TabPage tabPageProduct;
        private RenneLia.CoreControls.ContainerControls.ctlBaseTabControl tabControl1;
        private RenneLia.CustomControls.NormalPanel pnlTopPanel;
        private RenneLia.CustomControls.CloseButton btnHide;
        private RenneLia.CustomControls.CustomTextBox txtSearch;
        private RenneLia.CustomControls.HintLabel hintLabel1;

        #endregion
    }
}
