/*
 * Hosts a product-wise buyer discount control in the main panel. It mirrors the buyer discount
 * form: it closes on the control's close event, reports its closing to WindowManager, and its
 * footer button opens the buyer discount window, so the two forms link to each other. Clear is the
 * only base entry action it enables, and clearing runs through the control before the base clear.
 */
using RenneLia;
using RenneLia.EventArguments;
using RenneLia.CustomControls;
using RenneLia.Common.Resources;
using System.Windows.Forms;

namespace RenneLia.InventoryForms
{
    public partial class frmBuyerProductDiscount : BaseForm.BaseEntryFormWrapper
    {
        public frmBuyerProductDiscount()
        {
            InitializeComponent();
            // Of the base entry actions set here, only Clear is on; Delete, List, Print and Search
            // are turned off.
            HideShortKeyActions = false;
            CanClear = true;
            CanDelete = false;
            CanList = false;
            CanPrint = false;
            CanSearch = false;
            // The control is added to pnlMain only after InitializeComponent has built that panel.
            buyerWiseDiscount = new InventoryControls.SalesControls.ctlBuyerProductDiscount();
            pnlMain.Controls.Add(buyerWiseDiscount);
            buyerWiseDiscount.Dock = DockStyle.Fill;
            buyerWiseDiscount.BringToFront();
            buyerWiseDiscount.CloseFormEvent += new System.EventHandler<WindowCloseEventArgs>(BuyerWiseDiscount_CloseFormEvent);
        }

        void BuyerWiseDiscount_CloseFormEvent(object sender, WindowCloseEventArgs e)
        {
            this.Close();
        }

        private void frmBuyerProductDiscount_Load(object sender, System.EventArgs e)
        {
            this.buyerWiseDiscount.Focus();
        }

        protected override void ClearInput()
        {
            // The hosted control resets its fields first, then the base form does its own
            // clearing.
            this.buyerWiseDiscount.ClearInput();
            base.ClearInput();
        }

        private void frmBuyerProductDiscount_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.BuyerProductDiscount);
        }

        private void tsbBuyersProductDiscount_Click(object sender, System.EventArgs e)
        {
            // This opens the buyer-wise window, while the buyer-wise form's button opens this one;
            // this button is never disabled here.
            WindowManager.OpenWindow(WindowManager.WindowInstances.BuyerDiscount);
        }
    }
}
