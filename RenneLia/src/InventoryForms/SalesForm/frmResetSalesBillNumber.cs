/*
 * Shows the bill-number reset control filling a maximized window and reports the window's closing
 * to WindowManager.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia;
using RenneLia.BaseForm;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.EventArguments;
using RenneLia.BAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Common.Resources;
using RenneLia.Enums;

namespace RenneLia.InventoryForms.SalesForm
{
    /// <summary>
    /// Regenerate Bill Number
    /// </summary>
    public class frmResetSalesBillNumber : BaseEntryFormWrapper
    {
        private InventoryControls.SalesControls.ctlResetSalesBillNumber regenerateBillNumber;
        /// <summary>
        /// Shortcut actions are hidden here, unlike in the POS window. BringToFront makes the
        /// fill-docked control last in docking order, so it takes whatever space pnlMain's other
        /// children leave.
        /// </summary>
        public frmResetSalesBillNumber()
        {
            InitializeComponent();
            this.HideShortKeyActions = true;
            regenerateBillNumber = new InventoryControls.SalesControls.ctlResetSalesBillNumber();
            pnlMain.Controls.Add(regenerateBillNumber);
            regenerateBillNumber.Dock = DockStyle.Fill;
            regenerateBillNumber.BringToFront();
        }

        #region FormEvents

        /// <summary>
        /// Tells WindowManager that the RegenrateSalesBillNumber instance has closed; this is the
        /// same instance the POS toolbar's reset button opens.
        /// </summary>
        private void frmRegenerateSalesBillNumber_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.RegenrateSalesBillNumber);
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only pnlMain is added here. The footer panel comes from the base form, and the
        /// FormClosed handler is wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 548);
            this.pnlMain.TabIndex = 34;
            // 
            // frmResetSalesBillNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmResetSalesBillNumber";
            this.Text = "Reset Bill Number";
            this.Title = "Reset Bill Number";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRegenerateSalesBillNumber_FormClosed);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
