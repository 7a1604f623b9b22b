/*
 * Base window: a steel-blue title band docked on top holds lblTitle, and pnlMain fills the rest
 * for derived forms.
 */
using System.Windows.Forms;

namespace RenneLia.OnlineStore.MWS.Forms
{
    /// <summary>
    /// Common frame of this program's windows: a title band on top (lblTitle) and the content
    /// panel (pnlMain) that each form fills.
    /// </summary>
    public class frmBaseForm : Form
    {
        protected Panel pnlTitle;
        protected Label lblTitle;
        protected Panel pnlMain;

        public frmBaseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// pnlMain is added before pnlTitle because docking lays out the last-added control first,
        /// which leaves the Fill panel only the space below the 70-pixel band.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new Panel();
            this.lblTitle = new Label();
            this.pnlMain = new Panel();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(800, 70);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 26);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 70);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 380);
            this.pnlMain.TabIndex = 1;
            // 
            // frmBaseForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTitle);
            this.Name = "frmBaseForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
