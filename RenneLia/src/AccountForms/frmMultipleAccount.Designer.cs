namespace RenneLia.AccountForms
{
    partial class frmMultipleAccount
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
            this.ctlMultipleAccount1 = new RenneLia.AccountControls.ctlMultipleAccountUpdate();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 610);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 44);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(827, 0);
            // 
            // ctlMultipleAccount1
            // 
            this.ctlMultipleAccount1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlMultipleAccount1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlMultipleAccount1.Location = new System.Drawing.Point(0, 55);
            this.ctlMultipleAccount1.Name = "ctlMultipleAccount1";
            this.ctlMultipleAccount1.Size = new System.Drawing.Size(1255, 555);
            this.ctlMultipleAccount1.TabIndex = 31;
            // 
            // frmMultipleAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanDelete = true;
            this.CanPrint = true;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.ctlMultipleAccount1);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmMultipleAccount";
            this.Text = "Multiple Account Update";
            this.Title = "Multiple Account Update";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMultipleAccount_FormClosed);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.ctlMultipleAccount1, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.AccountControls.ctlMultipleAccountUpdate ctlMultipleAccount1;

    }
}
