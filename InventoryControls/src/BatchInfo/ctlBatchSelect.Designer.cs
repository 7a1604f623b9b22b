namespace InventoryControls.BatchInfo
{
    partial class ctlBatchSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBatchSelect));
            this.btnDone = new RenneLia.CustomControls.SaveButton();
            this.customListView1 = new RenneLia.CustomControls.GistListView();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.lblNewBatch = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel1.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDone.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.btnDone.Image = ((System.Drawing.Image)(resources.GetObject("btnDone.Image")));
            this.btnDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDone.Location = new System.Drawing.Point(460, 4);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(97, 35);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "&Done";
            this.btnDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // customListView1
            // 
            this.customListView1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.customListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customListView1.DontHighlightList = false;
            this.customListView1.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold);
            this.customListView1.ForeColor = System.Drawing.Color.White;
            this.customListView1.FullRowSelect = true;
            this.customListView1.HideSelection = false;
            this.customListView1.LabelWrap = false;
            this.customListView1.Location = new System.Drawing.Point(0, 0);
            this.customListView1.MultiSelect = false;
            this.customListView1.Name = "customListView1";
            this.customListView1.Size = new System.Drawing.Size(560, 340);
            this.customListView1.TabIndex = 0;
            this.customListView1.UseCompatibleStateImageBehavior = false;
            this.customListView1.View = System.Windows.Forms.View.Details;
            this.customListView1.DoubleClick += new System.EventHandler(this.customListView1_DoubleClick);
            this.customListView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.customListView1_KeyDown);
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Italic);
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(3, 14);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(176, 15);
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "press:: enter to select, escape to cancel";
            // 
            // normalPanel1
            // 
            this.normalPanel1.Controls.Add(this.customListView1);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel1.Location = new System.Drawing.Point(0, 0);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(560, 340);
            this.normalPanel1.TabIndex = 3;
            // 
            // normalPanel2
            // 
            this.normalPanel2.Controls.Add(this.lblNewBatch);
            this.normalPanel2.Controls.Add(this.hintLabel1);
            this.normalPanel2.Controls.Add(this.btnDone);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel2.Location = new System.Drawing.Point(0, 340);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(560, 41);
            this.normalPanel2.TabIndex = 4;
            // 
            // lblNewBatch
            // 
            this.lblNewBatch.AutoSize = true;
            this.lblNewBatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNewBatch.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold);
            this.lblNewBatch.Location = new System.Drawing.Point(234, 12);
            this.lblNewBatch.Name = "lblNewBatch";
            this.lblNewBatch.Size = new System.Drawing.Size(67, 19);
            this.lblNewBatch.TabIndex = 3;
            this.lblNewBatch.Text = "New Batch";
            this.lblNewBatch.Visible = false;
            this.lblNewBatch.Click += new System.EventHandler(this.lblNewBatch_Click);
            // 
            // ctlBatchSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.normalPanel1);
            this.Controls.Add(this.normalPanel2);
            this.Name = "ctlBatchSelect";
            this.Size = new System.Drawing.Size(560, 381);
            this.Enter += new System.EventHandler(this.ctlSalesLineItem_Enter);
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        
        private RenneLia.CustomControls.GistListView customListView1;
        private RenneLia.CustomControls.SaveButton btnDone;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CustomControls.BoldLabel lblNewBatch;
    }
}
