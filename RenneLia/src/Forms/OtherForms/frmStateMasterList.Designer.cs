namespace RenneLia.Forms.OtherForms
{
    partial class frmStateMasterList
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
            this.SuspendLayout();
            // 
            // frmStateMasterList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Name = "frmStateMasterList";
            this.Text = "State List";
            Title = "State List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmStateMasterList_FormClosed);
            this.Enter += new System.EventHandler(this.frmStateMasterList_Enter);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
