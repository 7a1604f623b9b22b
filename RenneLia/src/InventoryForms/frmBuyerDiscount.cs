/*
 * Hosts a buyer-wise discount control that fills the main panel. The form closes when that control
 * raises its close event and tells WindowManager when it has closed. A footer button opens the
 * product-wise discount window. That button is enabled or disabled from a product setting each
 * time the form is entered.
 */
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.CustomControls;
using RenneLia.Common.Resources;
using System.Windows.Forms;
using RenneLia.Common.Settings;

namespace RenneLia.InventoryForms
{
    public partial class frmBuyerDiscount : BaseForm.BaseEntryFormWrapper
    {
        public frmBuyerDiscount()
        {
            InitializeComponent();
            HideShortKeyActions = true;
            // The control is built after InitializeComponent because pnlMain must already exist.
            // Dock Fill with BringToFront lets it cover the panel above any other child.
            buyerWiseDiscount = new InventoryControls.SalesControls.ctlBuyerWiseDiscount();
            pnlMain.Controls.Add(buyerWiseDiscount);
            buyerWiseDiscount.Dock = DockStyle.Fill;
            buyerWiseDiscount.BringToFront();
            // This lets the hosted control close the form, for example from its own close action.
            buyerWiseDiscount.CloseFormEvent += new System.EventHandler<WindowCloseEventArgs>(BuyerWiseDiscount_CloseFormEvent);
        }

        void BuyerWiseDiscount_CloseFormEvent(object sender, WindowCloseEventArgs e)
        {
            this.Close();
        }

        private void frmBuyerDiscount_Load(object sender, System.EventArgs e)
        {
            this.buyerWiseDiscount.Focus();
        }

        private void frmBuyerDiscount_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports this BuyerDiscount instance as closed so WindowManager can handle a later
            // open of the same window.
            WindowManager.WindowClosed(WindowManager.WindowInstances.BuyerDiscount);
        }

        private void tsbBuyersProductDiscount_Click(object sender, System.EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.BuyerProductDiscount);
        }

        private void frmBuyerDiscount_Enter(object sender, System.EventArgs e)
        {
            // The setting is read on every Enter, not once at load, so a change made while the
            // form stays open applies the next time it is focused.
            tsbBuyersProductDiscount.Enabled = SettingVariables.Product.BuyerWiseProductDiscount;
        }
    }
}
