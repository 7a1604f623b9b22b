// The salesman picker placed under the discount box of the sales, purchase and restaurant order
// screens: one box listing the active salesmen (SalesManOperationsBAL); SalesManId is null while
// none is picked.
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Common;
using RenneLia.CustomControls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RenneLia.CommonUserControls
{
    public class ctlSelectSalesMan : UserControl
    {
        #region Private Variable
        private IContainer components;
        #endregion

        public ctlSelectSalesMan()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// The picked salesman, or null for none (an empty box or "&lt;Not Applicable&gt;").
        /// </summary>
        public Guid? SalesManId
        {
            get
            {
                Guid salesManId;
                // SelectedId is read through ToString and parsed, so either a Guid or its text
                // works; Guid.Empty also counts as no salesman.
                if (txtSalesMan.SelectedId != null && Guid.TryParse(txtSalesMan.SelectedId.ToString(), out salesManId) && salesManId != Guid.Empty)
                    return salesManId;
                return null;
            }
            set
            {
                // Setting an id leaves the text as it is, so a caller setting a salesman also sets
                // SalesManName; only null clears the text.
                txtSalesMan.SelectedId = value;
                if (value == null)
                    txtSalesMan.Text = string.Empty;
            }
        }

        public string SalesManName
        {
            // While no salesman is picked this is an empty string, even if text was typed in the
            // box.
            get { return SalesManId == null ? string.Empty : txtSalesMan.Text; }
            set { txtSalesMan.Text = value ?? string.Empty; }
        }

        #endregion

        #region Event based Method

        private void ctlSelectSalesMan_Load(object sender, EventArgs e)
        {
            // In the designer the list is not loaded, so the business layer is not called there.
            if (DesignMode)
                return;
            SalesManOperationsBAL salesManOperationsBAL = new SalesManOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // Only active salesmen for the working user, business and year are offered.
            txtSalesMan.BindSalesMan(salesManOperationsBAL.GetActiveSalesMen(), true);
        }

        #endregion

        #region Component_Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtSalesMan = new RenneLia.CustomControls.ctlGistTextBox();
            this.SuspendLayout();
            // 
            // txtSalesMan
            // 
            this.txtSalesMan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSalesMan.Label = "Sales Man";
            this.txtSalesMan.ShowLabel = true;
            this.txtSalesMan.Location = new System.Drawing.Point(0, 0);
            this.txtSalesMan.Name = "txtSalesMan";
            this.txtSalesMan.Size = new System.Drawing.Size(150, 20);
            this.txtSalesMan.TabIndex = 0;
            // 
            // ctlSelectSalesMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSalesMan);
            this.Name = "ctlSelectSalesMan";
            this.Size = new System.Drawing.Size(150, 20);
            this.Load += new System.EventHandler(this.ctlSelectSalesMan_Load);
            this.ResumeLayout(false);
        }

        private ctlGistTextBox txtSalesMan;
        #endregion
    }
}
