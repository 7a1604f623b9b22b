/*
 * Loads the three salesman flags of the current business into yes/no boxes and writes them back on
 * save, telling the hosting window the outcome through its two events. The BAL is built once, in
 * the constructor, from the user, business and year held in GlobalVariables. Save first checks the
 * input on the parent window, and only when that passes does it store, raise SaveAccountEvent and
 * call base.Save.
 */
using System;
using System.Windows.Forms;
using RenneLia.BAL.BusinessBAL;
using RenneLia.Common;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.Forms.MasterForms
{
    /// <summary>
    /// Salesman settings of the current business: in which vouchers a salesman is asked for.
    /// Hosted by frmSalesManConfig; saved through ConfigManagerOperationsBAL.
    /// </summary>
    public partial class ctlSalesManConfig : UserControlBase
    {
        public event EventHandler<SaveEventArgs> SaveAccountEvent;
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        private readonly ConfigManagerOperationsBAL configManagerOperationsBAL;

        public ctlSalesManConfig()
        {
            InitializeComponent();
            configManagerOperationsBAL = new ConfigManagerOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        private void ctlSalesManConfig_Load(object sender, EventArgs e)
        {
            // GetSalesManConfig returns "sales only" when the business has no row yet.
            SalesManConfigEntity config = configManagerOperationsBAL.GetSalesManConfig();
            txtEnableForSales.TextBoxBoolean = config.EnableForSales;
            txtEnableForPurchase.TextBoxBoolean = config.EnableForPurchase;
            txtEnableForPaymentReceipt.TextBoxBoolean = config.EnableForPaymentReceipt;
            txtEnableForSales.SetFocus();
        }

        public override void Save()
        {
            // ParentForm must be a BaseWindow; failed validation ends Save before anything is
            // stored or raised.
            if (!((BaseWindow)ParentForm).ValidateInput(this, false))
                return;
            configManagerOperationsBAL.AddUpdateSalesManConfig(new SalesManConfigEntity
            {
                BusinessId = GlobalVariables.BusinessId,
                EnableForSales = txtEnableForSales.TextBoxBoolean,
                EnableForPurchase = txtEnableForPurchase.TextBoxBoolean,
                EnableForPaymentReceipt = txtEnableForPaymentReceipt.TextBoxBoolean
            });
            // Raised only after storing; the Id handed on is the business, matching the BusinessId
            // the settings were stored under.
            if (SaveAccountEvent != null)
                SaveAccountEvent(this, new SaveEventArgs { Id = GlobalVariables.BusinessId, Form = (BaseWindow)ParentForm, DialogAnswer = DialogResult.OK });
            // base.Save runs last, after any handler has been told.
            base.Save();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close stores nothing; it only reports Cancel to any handler.
            if (ControlCloseEvent != null)
                ControlCloseEvent(this, new WindowCloseEventArgs { Form = (BaseWindow)ParentForm, Result = DialogResult.Cancel });
        }
    }
}
